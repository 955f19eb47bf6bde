/*
 * Loads the app's ResultConfig from the API through WebClientServiceBase. GetConfig turns failures
 * into a toast and a null result. GetConfigWithAlertOnError builds on it, adding a second alert
 * with custom or default text whenever the result is null.
 */
using System;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
    public class ConfigService : WebClientServiceBase, IConfigService
	{        
		private readonly Uri _baseUri;
	    
        public ConfigService()
        {
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
        }

	    /// <summary>
	    /// On a null result or an ApiException, shows the API error toast and returns null. Other
	    /// exceptions propagate to the caller.
	    /// </summary>
	    public async Task<ResultConfig> GetConfig()
	    {
			// The relative path is resolved against the base URI by standard URI rules, so any
			// last path segment of the base without a trailing slash is replaced.
			var actionUri = new Uri(_baseUri, "api/{0}/http/config");
            try
            {
                var result = await Get<ResultConfig>(actionUri.ToString(),true);
                if (result != null)
                {
                    return result;
                }
                else
                {
                    DependencyService.Get<IToastNotification>().LongAlert(Labels.ApiErrorMessage);
                    Console.WriteLine("BTM : Une erreur est survenue lors de la récupération de la config.");
                }
            }
            catch (ApiException e)
            {
                DependencyService.Get<IToastNotification>().LongAlert(Labels.ApiErrorMessage);
                Console.WriteLine("BTM : Une erreur est survenue lors de la récupération de la config.");
                // After the generic toast, the exception's own logging and user-notification step
                // still runs.
                e.LogErrorAndInformUser();
            }
            return null;
        }

	    public async Task<ResultConfig> GetConfigWithAlertOnError(string textToShowOnError = null)
	    {
	        var result = await GetConfig();
	        // Null covers both a null API result and a caught ApiException, so the user sees
	        // GetConfig's toast and then this one.
	        if (result == null)
	        {
	            DependencyService.Get<IToastNotification>().LongAlert(textToShowOnError ?? Labels.WebViewConfigErrorText);
            }
	        return result;
	    }
	}
}
