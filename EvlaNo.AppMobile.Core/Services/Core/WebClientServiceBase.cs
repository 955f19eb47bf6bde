/*
 * Base for API clients that send GET and POST requests through one lazily built HttpClient. The
 * HttpClient shares a cookie container with the cookie service. Each URL may contain a {0}
 * placeholder, which is filled with the stored language. GET results go through the cache service.
 * Every request path except GetImage passes through a CallCore overload, which turns transport
 * failures, timeouts and non-success statuses into ApiException. After each accepted response,
 * CallCore saves the session cookie before reading the body. Disposing the instance disposes the
 * HttpClient only if it was ever built.
 */
namespace EvlaNo.AppMobile.Core.Services.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Extensions;
    using Newtonsoft.Json;
    using Autofac;
    using Exceptions;
    using Contracts;
    using System.Text;

    public abstract class WebClientServiceBase : IDisposable
    {
        private ICacheService _cacheService;
        private ICookieContainerService _cookieContainerService;
        private readonly Lazy<HttpClient> _httpClient;
        /// <summary>
        /// Container taken from the cookie service and given to the handler, so cookies from
        /// responses gather in the shared container.
        /// </summary>
        CookieContainer _cookies;

        protected WebClientServiceBase()
        {
            _httpClient = new Lazy<HttpClient>(InitHttpClient);

            // Reading HttpClient here forces InitHttpClient to run during construction, which also
            // resolves the cache and cookie services that the request methods later use without
            // null checks.
            HttpClient.Timeout = TimeSpan.FromSeconds(40);
        }

        /// <summary>
        /// Overrides run from the base constructor, before any derived constructor body, and must
        /// still set the two service fields.
        /// </summary>
        protected virtual HttpClient InitHttpClient()
        {
            _cacheService = App.Container.Resolve<ICacheService>();
            _cookieContainerService = App.Container.Resolve<Contracts.ICookieContainerService>();

            _cookies = _cookieContainerService.GetCookieContainer;
            
            HttpClientHandler clientHandler = new HttpClientHandler();
            
            clientHandler.CookieContainer = _cookies;
            
            return new HttpClient(clientHandler);
        }

        protected HttpClient HttpClient => _httpClient.Value;

        protected Task<TResponse> Get<TResponse>(string url, bool withCache = false)
        {
            // The url may hold a {0} placeholder for the language, which App.OnStart stores in the
            // Application properties before any call.
            url = string.Format(url, Xamarin.Forms.Application.Current.Properties["Language"]);
            // The cache key is the formatted URL, so the same endpoint caches separately per
            // language.
            int expiration = (withCache) ? Configuration.Consts.CONST_API_CACHE_DURATION : 0;
            return _cacheService.GetOrFetchWithExpirationAsync(url, () =>
            {
                Console.WriteLine("BTM : GET : " + url);

                return CallCore<TResponse>(() => HttpClient.GetAsync(url));
            }, CacheMode.InMemory, expiration);
        }

        protected Task<TResponse> Get<TResponse>(string url, Dictionary<string, string> parameters, bool withCache = false)
        {
            // A null dictionary falls back to the plain URL overload with no query string.
            if (parameters == null)
                return Get<TResponse>(url, withCache);

            // The parameters are merged into the query string, and the rebuilt absolute URI goes
            // back through the plain Get, which formats and caches it.
            var builder = new UriBuilder(url).SetQuery(parameters);
            return Get<TResponse>(builder.Uri.ToString(), withCache);
        }

        /// <summary>
        /// Get string from api url (json, xml, ...)
        /// </summary>
        protected Task<string> GetRawString(string url, bool withCache = false)
        {
            url = string.Format(url, Xamarin.Forms.Application.Current.Properties["Language"]);
            int expiration = (withCache) ? Configuration.Consts.CONST_API_CACHE_DURATION : 0;

            // The "RAW" prefix keeps raw string entries apart from typed entries for the same URL.
            // They are also kept in the device cache rather than in memory.
            return _cacheService.GetOrFetchWithExpirationAsync("RAW"+url, () =>
            {
                Console.WriteLine("BTM : GET Raw string : " + url);
                return CallCore(() => HttpClient.GetAsync(url));
            }, CacheMode.Device, expiration);
        }

        protected async Task<TResponse> Post<TResponse, TData>(string url, TData data)
        {
            url = string.Format(url, Xamarin.Forms.Application.Current.Properties["Language"]);
            // The body is UTF-8 JSON, labelled as such, sent through CallCore, with no caching.
            var content = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

            return await CallCore<TResponse>(() => HttpClient.PostAsync(url, content));
        }

        /// <summary>
        /// Send post request without body, parameters being passed in the query string.
        /// </summary>
        protected Task<string> PostHttpRawString(string url, Dictionary<string, string> parameters)
        {
            url = string.Format(url, Xamarin.Forms.Application.Current.Properties["Language"]);
            Uri fullUri = null;
            
            if (parameters != null)
            {
                var builder = new UriBuilder(url).SetQuery(parameters);
                fullUri = builder.Uri;
            }
            else
            {
                // With no parameters the URL must already be absolute, or the Uri constructor
                // throws before any request is sent.
                fullUri = new Uri(url);
            }
            
            // A null body sends the POST with no content, so all data travels in the query string.
            return CallCore(() => HttpClient.PostAsync(fullUri, null));
        }
        
        protected async Task<byte[]> GetImage(string url)
        {
            byte[] data = null;

            // Unlike the other requests, this one is not language-formatted, not cached and not
            // routed through CallCore. Any failure is logged and yields a null result instead of
            // an exception.
            try
            {
                Console.WriteLine("BTM : Get AuthenticatedImage : " + url);                
                data = await HttpClient.GetByteArrayAsync(url);
            }
            catch (Exception e)
            {
                Console.WriteLine("BTM : Error occured getting authenticated image : " + e.ToString());
            }

            // The cookie is saved even when the download failed.
            await _cookieContainerService.SaveSessionCookie();

            return data;
        }

        protected async Task<TResponse> CallCore<TResponse>(Func<Task<HttpResponseMessage>> callAction)
        {
            HttpResponseMessage response;

            try
            {
                response = await callAction();
            }
            catch (HttpRequestException ex)
            {
                throw ApiException.Create(ex);
            }
            catch (TaskCanceledException ex)
            {
                throw ApiException.Create(ex);
            }

            await CheckIfResponseIsValid(response);

            
            // The cookie is saved only once the status has been accepted, so failed calls leave
            // the stored session untouched.
            await _cookieContainerService.SaveSessionCookie();

            return await response.Content.ReadAsAsync<TResponse>(response.RequestMessage.RequestUri.ToString());
        }

        protected async Task<string> CallCore(Func<Task<HttpResponseMessage>> callAction)
        {
            HttpResponseMessage response;

            try
            {
                response = await callAction();
            }
            catch (HttpRequestException ex)
            {
                throw ApiException.Create(ex);
            }
            catch (TaskCanceledException ex)
            {
                throw ApiException.Create(ex);
            }

            await CheckIfResponseIsValid(response);

            // A 204 response returns null before the cookie is saved and before any body is read.
            if (response.StatusCode == HttpStatusCode.NoContent)
            {
                return null;
            }

            await _cookieContainerService.SaveSessionCookie();

            return await response.Content.ReadAsStringAsync();
        }

        protected static async Task CheckIfResponseIsValid(HttpResponseMessage response)
        {
            if (!response.IsSuccessStatusCode)
            {
                // The exception is built from the request URI, the method and the full response,
                // so callers can inspect the failed call.
                throw await ApiException.Create(response.RequestMessage.RequestUri, response.RequestMessage.Method, response);
            }
        }

        #region IDisposable Support

        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Checking IsValueCreated avoids building a client just to dispose it.
                    if (_httpClient.IsValueCreated)
                    {
                        _httpClient.Value.Dispose();
                    }
                }
                
                // The flag makes repeated Dispose calls harmless.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
