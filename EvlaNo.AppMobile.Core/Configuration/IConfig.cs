namespace EvlaNo.AppMobile.Core.Configuration
{
    public interface IConfig
    {
        /// <summary>
        /// Per-environment values; Config.AppConfig exposes the implementation that was picked.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Get android appCenter appId defined on Visual Studio.
        /// </summary>
        string AppCenterAndroidAppId { get; }

        /// <summary>
        /// Get ios appCenter appId defined on Visual Studio.
        /// </summary>
        string AppCenterIosAppId { get; }
    }
}
