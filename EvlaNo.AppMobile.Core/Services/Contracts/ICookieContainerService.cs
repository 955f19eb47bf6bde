/*
 * Contract exposing a CookieContainer, taking cookie collections, and asynchronously saving the
 * session cookie.
 */
using System.Net;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
	public interface ICookieContainerService
    {
        CookieContainer GetCookieContainer { get; }
        Task SaveSessionCookie();
        void AddCookieCollection(CookieCollection cookieCollection);
    }
}
