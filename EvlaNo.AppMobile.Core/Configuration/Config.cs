namespace EvlaNo.AppMobile.Core.Configuration
{
    public static class Config
    {
        // Adaptation des URLs + AppIds Xamarin en fonction de l'environnement de compilation voulu (DEV, INTEGRATION, PROD)
        static Config()
        {
            // Runs once, before AppConfig is first read; only the PROD region assigns, so
            // AppConfig is always a ConfigProd here.
            IConfig config;

            #region PROD
            config = new ConfigProd();
            #endregion

            AppConfig = config;
        }

        // Récupération de la configuration d'environnement (permet d'accéder depuis le code aux variables d'environnement déclarée dans BaseConfig.cs)
        public static IConfig AppConfig { get; private set; }
    }
}
