using EvlaNo.AppMobile.Core.Models;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IConfigService
	{
		/// <summary>
		/// Gets the config.
		/// </summary>
		/// <returns>The json for the config.</returns>
		Task<ResultConfig> GetConfig();

		/// <summary>
		/// The argument is the message text meant for the alert when loading fails.
		/// </summary>
		Task<ResultConfig> GetConfigWithAlertOnError(string textToShowOnError = null);
	}
}
