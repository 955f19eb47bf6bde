/*
 * Keeps one cookie container per service instance for calls to the API base URI, seeded on first
 * use from a session ID saved in the application properties. SaveSessionCookie copies the current
 * session_id cookie back into those properties, or drops the entry when it is absent, and then
 * saves them, so a later launch restores the session.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
	public class CookieContainerService : ICookieContainerService
	{
		private Lazy<CookieContainer> _cookieContainer;

		public CookieContainerService()
		{
			// Lazy defers reading Application.Current.Properties until the container is first
			// requested.
			_cookieContainer = new Lazy<CookieContainer>(InitCookieContainer);
		}

		private CookieContainer InitCookieContainer()
		{
			var cookieContainer = new CookieContainer();

			if (Application.Current.Properties.ContainsKey("SessionIdCookie"))
			{
				var sessionIdValue = (string)Application.Current.Properties["SessionIdCookie"];
				var sessionIdCookie = new Cookie("session_id", sessionIdValue);
				cookieContainer.Add(new Uri(Configuration.Consts.CONST_API_BASE_URI), sessionIdCookie);
			}

			return cookieContainer;
		}

		public async Task SaveSessionCookie()
		{
			var sessionIdCookieFound = false;

			foreach (Cookie cookie in _cookieContainer.Value.GetCookies(new Uri(Configuration.Consts.CONST_API_BASE_URI)))
			{
				if (cookie.Name.Equals("session_id"))
				{
					Application.Current.Properties.AddOrUpdate("SessionIdCookie", cookie.Value);
					sessionIdCookieFound = true;
				}
			}

			// Without a session_id cookie the stored key is removed, so the next launch starts
			// without a session.
			if (!sessionIdCookieFound)
			{
				Application.Current.Properties.Remove("SessionIdCookie");
			}

			await Application.Current.SavePropertiesAsync();
		}

		public CookieContainer GetCookieContainer => _cookieContainer.Value;

		public void AddCookieCollection(CookieCollection cookieCollection)
		{
			_cookieContainer.Value.Add(new Uri(Configuration.Consts.CONST_API_BASE_URI), cookieCollection);
		}
	}
}
