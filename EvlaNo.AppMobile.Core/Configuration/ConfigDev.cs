namespace EvlaNo.AppMobile.Core.Configuration
{
    /// <summary>
    /// Development values; Config's static constructor decides which environment is used.
    /// </summary>
    public class ConfigDev : IConfig
    {
        // Nom de l'application
        public string ApplicationName => "EvlaNo.AppMobile (Dev)";

        // Variables spécifiques à l'environnement de développement
        public string AppCenterAndroidAppId => "<DEV_ANDROID_APP_CENTER_APP_ID>";
        public string AppCenterIosAppId => "<DEV_IOS_APP_CENTER_APP_ID>";
    }
}
