/*
 * Integration-environment IConfig values, marked in the application name by an (Int) suffix.
 */
namespace EvlaNo.AppMobile.Core.Configuration
{
    public class ConfigInt : IConfig
    {
        // Nom de l'application
        public string ApplicationName => "EvlaNo.AppMobile (Int)";

        public string AppCenterAndroidAppId => "";
        public string AppCenterIosAppId => "";
    }
}
