namespace EvlaNo.AppMobile.Core.Services.Contracts
{
	/// <summary>
	/// Get global app settings.
	/// </summary>
	public interface IAppInfoService
    {
		/// <summary>
		/// Gets app version number.
		/// </summary>
		/// <returns>Version number as string.</returns>
		string GetAppVersion();
	}
}
