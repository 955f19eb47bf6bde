/*
 * Holds the app's shared constant values, grouped by area: logging, manual recipe quantity bounds,
 * Bluetooth identifiers and timings, global property keys, Akavache cache keys, custom recipe
 * defaults, step colour resource keys, API paths, snackbar durations, deep links and a webview
 * header name. Most members are const and so compiled into each caller. The Bluetooth group, the
 * language dictionary and the API base URI are static fields, set when the class is first used.
 * The API base URI comes from the EVLANO_API_BASE_URI environment variable when it is present,
 * otherwise from a fixed default.
 */
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Configuration
{
    public static class Consts
    {
        // --- Logs & Analytics ---

        // Evènement loggé à chaque apparition d'une ContentPage
        public const string LogEventViewAppeared = "ViewAppeared";

        // Constances de valeurs min et max pour les ajouts de recettes manuelles
        public const int CONST_RECIPE_QUANTITY_ML_MIN = 5;
        public const int CONST_RECIPE_QUANTITY_ML_MAX = 200;

        // -------------------- Bluetooth ---------------------
        public static bool BLUETOOTH_FEATURES_ENABLED = false;

        /// <summary>
        /// The secure and insecure strings hold the same value. The RX and TX strings below share
        /// it except for the last digit of the first group.
        /// </summary>
        public static string MY_UUID_SECURE_STRING = "6E400001-B5A3-F393-E0A9-E50E24DCCA9E";
        public static string MY_UUID_INSECURE_STRING = "6E400001-B5A3-F393-E0A9-E50E24DCCA9E";
        public static string RX_CHARACTERISTIC_UUID_STRING = "6E400002-B5A3-F393-E0A9-E50E24DCCA9E";
        public static string TX_CHARACTERISTIC_UUID_STRING = "6E400003-B5A3-F393-E0A9-E50E24DCCA9E";
        /// <summary>
        /// This is 0x2902 on the Bluetooth base UUID, the standard Client Characteristic
        /// Configuration descriptor that a client writes to turn on notifications or indications.
        /// </summary>
        public static string CLIENT_CHARACTERISTIC_CONFIG_DESCRIPTOR_UUID_STRING = "00002902-0000-1000-8000-00805f9b34fb";
        public const string CONST_EVLANO_BLUETOOTH_NAME = "EvlaNo";
        public const int SCAN_DURATION = 15000;
        public const int CONNECTION_DEVICE_TIMEOUT = 15000;
        public const string CONST_EVLANO_STEPDONE_VALUE = "Step done";

        // -------------------- Globals properties of app ---------------------
        public const string CONST_GLOBAL_PROPERTIES_IS_STEP_RUNNING_KEY = "IsStepRunning";
        public const string CONST_GLOBAL_PROPERTIES_RUNNING_STEP_RECIPE_ID_KEY = "RunningStepRecipeID";
        public const string CONST_GLOBAL_PROPERTIES_RUNNING_STEP_ID_KEY = "RunningStepID";
        public const string CONST_GLOBAL_PROPERTIES_LANGUAGE_KEY = "Language";
        public const string CONST_GLOBAL_PROPERTIES_COOKIE_KEY = "SessionIdCookie";
        public const string CONST_GLOBAL_PROPERTIES_SESSION_ID_COOKIE_NAME_KEY = "session_id";
        public const string CONST_GLOBAL_PROPERTIES_IS_FIRST_LAUNCH = "IsFirstLaunch";

        // -------------------- Akavache ---------------------
        public const string CONST_AKAVACHE_IDENTIFIER_CUSTOM_RECIPES_LATEST_ID = "CustomRecipeLatestID";

        /// <summary>
        /// Akavache stores entries under these string keys, so renaming one leaves data saved under
        /// the old key unreachable by the new name.
        /// </summary>
        public const string CONST_AKAVACHE_IDENTIFIER_CUSTOM_RECIPES_LIST = "CustomRecipesList";

        public const string CONST_AKAVACHE_IDENTIFIER_PREPARED_RECIPES_LATEST_ID = "PreparedRecipeLatestID";

        public const string CONST_AKAVACHE_IDENTIFIER_PREPARED_RECIPES_LIST = "PreparedRecipesList";

        public const string CONST_AKAVACHE_IDENTIFIER_FAVORITES_RECIPES_LIST = "FavoritesRecipesList";

        public const string CONST_AKAVACHE_IDENTIFIER_FAVORITES_INGREDIENTS_LIST = "FavoritesIngredientsList";

        public const string CONST_AKAVACHE_IDENTIFIER_BLACKLISTEDS_INGREDIENTS_LIST = "BlackListedsIngredientsList";

        // -------------------- Fonctionnalité - Recettes personnalisées ---------------------
        public const int CONST_CUSTOM_RECIPE_FIRST_ID = 100000;

        public const int CONST_CUSTOM_RECIPE_DEFAULT_PREPARATION_TIME = 30;

        /// <summary>
        /// The default of 50 lies inside the 5 to 200 bounds above and goes with the mL unit below.
        /// </summary>
        public const int CONST_CUSTOM_RECIPE_DEFAULT_QUANTITY = 50;

        public const string CONST_CUSTOM_RECIPE_DEFAULT_UNIT = "mL";

        public const string CONST_DEFAULT_IMAGE_NAME = "img_default.png";

        /// <summary>
        /// StepsChangedBehavior reads this key and the next one from Application.Current.Resources
        /// and casts each entry to Color. Both must be defined as colours, or styling a step
        /// throws.
        /// </summary>
        public const string RECIPE_VALIDATED_STEP_BACKGROUND = "RecipeValidatedStepBackground";

        public const string RECIPE_CURRENT_STEP_BACKGROUND = "RecipeCurrentStepBackground";


        // -------------------- API - Appels ---------------------
        public static readonly string CONST_API_BASE_URI = System.Environment.GetEnvironmentVariable("EVLANO_API_BASE_URI") ?? "https://app.evlano.example";

        public const int CONST_API_CACHE_DURATION = 86400; // 24h (3600 * 24)

        //      SETTINGS
        public const string CONST_API_CONFIG_ACTION_PATH = "api/{0}/http/config";

        //      USER
        public const string CONST_API_USER_AUTH_ACTION_PATH = "api/{0}/http/auth";
        /// <summary>
        /// Each api/{0}/http path has one composite-format slot and must be formatted with one
        /// argument before use.
        /// </summary>
        public const string CONST_API_USER_GET_ACTION_PATH = "api/{0}/http/user";
        public const string CONST_API_USER_LOGOUT_ACTION_PATH = "api/{0}/http/logout";

        //      USER - Langue
        public const string CONST_API_USER_SWITCH_LANG_ACTION_PATH = "api/{0}/http/lang";

        // Codes langue autorisés
        public const string CONST_API_USER_SWITCH_LANG_FR_PARAM = "fr_FR";
        /// <summary>
        /// Only these two language codes exist. The default is the French code, and
        /// CONST_API_USER_AVAILABLE_LANGS maps display names to them.
        /// </summary>
        public const string CONST_API_USER_SWITCH_LANG_EN_PARAM = "en_US";

        // Code langue par défaut
        public const string CONST_API_USER_DEFAULT_LANG_PARAM = CONST_API_USER_SWITCH_LANG_FR_PARAM;

        // Association des langues et du code langue pour l'affichage des settings + appel de l'API
        public static Dictionary<string, string> CONST_API_USER_AVAILABLE_LANGS = new Dictionary<string, string>
        {
            { "Français", CONST_API_USER_SWITCH_LANG_FR_PARAM },
            { "English", CONST_API_USER_SWITCH_LANG_EN_PARAM }
        };

        //      INGRÉDIENTS - Panier
        public const string CONST_API_SHOPPING_CART_COUNT_PATH = "api/{0}/http/shop/cart/count";

        /// <summary>
        /// Unlike the api/{0}/http paths, this one has no format slot and starts with a slash.
        /// Combined with a base Uri, a leading slash replaces the base's whole path.
        /// </summary>
        public const string CONST_API_SHOPPING_ADD_INGREDIENT_PATH = "/shop/cart/update";

        /// <summary>
        /// Parameter names paired with the cart update path above.
        /// </summary>
        public const string CONST_API_SHOPPING_ADD_INGREDIENT_ID_PARAM = "product_id";

        public const string CONST_API_SHOPPING_ADD_INGREDIENT_QUANTITY_PARAM = "add_qty";

        //      PRODUITS
        public const string CONST_API_PRODUCT_TYPE_GET_ACTION_PATH = "api/{0}/http/products/cat";

        public const string CONST_API_PRODUCT_GET_ACTION_PATH = "api/{0}/http/products";

        //      INGRÉDIENTS
        public const string CONST_API_PRODUCT_TYPE_INGREDIENT_NAME = "Ingredients";

        // Ajouter ingrédient en favori
        public const string CONST_API_PRODUCT_TOGGLE_FAVORITE_PATH = "/api/{0}/http/shop/wishlist/toggle";

        // Ajouter ingrédient en blacklist
        public const string CONST_API_PRODUCT_TOGGLE_BLACKLISTED_PATH = "/api/{0}/http/shop/blacklist/toggle";

        //      ACTIONS (RECETTES)
        public const string CONST_API_RECIPE_TYPE_GET_ACTION_PATH = "api/{0}/http/recipes/cat";

        public const string CONST_API_RECIPE_GET_ACTION_PATH = "api/{0}/http/recipes";

        //constants for snackbar 
        public const int SHORT_DURATION = 5;
        public const int LONG_DURATION = 15;

        //deeplink
        public const string DEEP_LINK_BASE = "evlano://";
        public const string DEEP_LINK_DIAGNOSTICS_RECIPE = "diagnostics-recette";
        public const string DEEP_LINK_DIAGNOSTICS_INGREDIENT = "diagnostics-ingredient";

        //constants for header in webview
        public const string CONST_WEBVIEW_HEADER_EVLANOAPP = "EvlaNoApp";
    }
}
