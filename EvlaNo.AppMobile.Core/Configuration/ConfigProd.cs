namespace EvlaNo.AppMobile.Core.Configuration
{
    /// <summary>
    /// Production values; this is the instance Config.AppConfig currently holds.
    /// </summary>
    public class ConfigProd : IConfig
    {
        // Nom de l'application
        public string ApplicationName => "EvlaNo";

        // Variables spécifiques à l'environnement de production
        public string AppCenterAndroidAppId => "<PROD_ANDROID_APP_CENTER_APP_ID>";
        public string AppCenterIosAppId => "<PROD_IOS_APP_CENTER_APP_ID>";
    }
}
