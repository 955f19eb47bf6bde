using System;
using System.Net;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Controls
{
    /// <summary>
    /// A WebView that shares the app's cookies with its pages: the renderer copies Cookies into the
    /// native store before a page loads, and hands the page's cookies back through
    /// PageLoadingFinished, so a sign-in made in a web page reaches the app's session.
    /// </summary>
    public class CookieWebView : WebView
    {
        private CookieContainer _cookies;

        public event EventHandler<CookieCollection> OnPageFinished;

        public CookieContainer Cookies
        {
            get => _cookies ?? (_cookies = App.Container?.Resolve<ICookieContainerService>().GetCookieContainer ?? new CookieContainer());
            set => _cookies = value;
        }

        public async void PageLoadingFinished(CookieCollection cookies)
        {
            OnPageFinished?.Invoke(this, cookies);

            if (App.Container != null && cookies != null && cookies.Count > 0)
            {
                var cookieContainerService = App.Container.Resolve<ICookieContainerService>();
                cookieContainerService.AddCookieCollection(cookies);
                await cookieContainerService.SaveSessionCookie();

                // The page may have signed the user in or out: the server session decides.
                await App.Container.Resolve<IUserService>().CheckUserSession();
            }
        }
    }
}
