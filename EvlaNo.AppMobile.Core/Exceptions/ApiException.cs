/*
 * Turns a failed web API call into one exception type. The synchronous Create covers calls that
 * got no reply, and the async Create covers a reply with a failing status: it reads that reply's
 * body into Content. Only the second factory sets RequestUri, Method, StatusCode and Content, so
 * after the first they stay null. LogErrorAndInformUser logs the message through the ILog
 * registered in App.Container, or prints it to the console, and then shows the generic
 * Labels.ApiErrorMessage toast.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Exceptions
{
    /// <summary>
    /// A failed call to the web API: a network error, a timeout, or a reply whose status is not a
    /// success (then StatusCode and Content hold what the server answered).
    /// </summary>
    public class ApiException : Exception
    {
        private ApiException(string message, Exception innerException = null) : base(message, innerException)
        {
        }

        public Uri RequestUri { get; private set; }

        public HttpMethod Method { get; private set; }

        public HttpStatusCode? StatusCode { get; private set; }

        public string Content { get; private set; }

        /// <summary>
        /// HttpClient reports a timeout as a TaskCanceledException, so that case gets the time-out
        /// message. Every other exception gets the unreachable message plus its own text.
        /// </summary>
        public static ApiException Create(Exception innerException)
        {
            var message = innerException is TaskCanceledException
                ? "The web API did not answer in time."
                : $"The web API could not be reached: {innerException.Message}";

            return new ApiException(message, innerException);
        }

        public static async Task<ApiException> Create(Uri requestUri, HttpMethod method, HttpResponseMessage response)
        {
            string content = null;
            try
            {
                if (response.Content != null)
                {
                    content = response.Content.Headers.ContentEncoding.Contains("gzip")
                        ? await response.Content.GetGzipContent()
                        : await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                // The status alone still describes the failure.
            }

            // For example, a GET answered with 404 Not Found gives "GET <uri> answered 404 Not
            // Found: " followed by the body, which is empty when none could be read.
            return new ApiException($"{method} {requestUri} answered {(int)response.StatusCode} {response.ReasonPhrase}: {content}")
            {
                RequestUri = requestUri,
                Method = method,
                StatusCode = response.StatusCode,
                Content = content
            };
        }

        public void LogErrorAndInformUser()
        {
            ILog log = null;
            // App.Container can still be null early in startup, and TryResolve is false when no
            // ILog is registered; either way the message still reaches the console.
            if (App.Container != null && App.Container.TryResolve(out log))
            {
                log.Log(LogLevel.Error, () => Message, this);
            }
            else
            {
                Console.WriteLine($"ApiException: {Message}");
            }

            // No toast is shown when DependencyService has no IToastNotification registered.
            DependencyService.Get<IToastNotification>()?.LongAlert(Labels.ApiErrorMessage);
        }
    }
}
