/*
 * Sets up the app's dependency container, global JSON settings, deep-link routes, start-up
 * navigation and crash logging. The constructor registers shared services, every type whose name
 * ends in "ViewModel" and any platform registrations, then builds the container and opens one
 * lifetime scope, stored in the static Container. Because services are resolved from that single
 * scope, each one acts as a single shared instance. RequestAppLink uses Container, so the
 * constructor must run first. A link that arrives before navigation is ready is kept in
 * DeepLinkUri, and OnStart reads it to choose the first screen.
 */
using Acr.UserDialogs;
using Autofac;
using Autofac.Core.Activators;
using static EvlaNo.AppMobile.Core.Configuration.Config;
using EvlaNo.AppMobile.Core.Converters.JsonConverters;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking;
using Dorbetor.Prileno.Framework.Xamarin.Extensions;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using Dorbetor.Prileno.Framework.Xamarin.Services;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Splat;
using LogLevel = Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.LogLevel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

#pragma warning disable CS1591

namespace EvlaNo.AppMobile.Core
{
    public partial class App : Application
    {
        /// <summary>
        /// The one lifetime scope every service and view model in the app is resolved from. It is
        /// replaced each time an App is constructed.
        /// </summary>
        public static ILifetimeScope Container { get; private set; }

        /// <summary>
        /// Holds a link received before navigation could handle it, so OnStart can begin from it
        /// instead of the home screen.
        /// </summary>
        public Uri DeepLinkUri { get; set; }

        /// <summary>
        /// The route table is rebuilt on every call because it depends on whether a main page
        /// exists. On a cold start a recipe link stacks HomeTabbedViewModel and MyRecipesViewModel
        /// under RecipeDetailViewModel, so going back leads into the app. When the app is already
        /// running, only the detail page is added on top of the current stack. Ingredient links
        /// follow the same pattern with MyIngredientsViewModel and IngredientDetailViewModel. Each
        /// detail item names its two link parameters.
        /// </summary>
        public async Task RequestAppLink(Uri uri)
        {
            // Check if the application is initialized
            var isInitialized = Application.Current?.MainPage != null;


            // Set the deeplink protocol
            var protocol = new DeepLinkProtocol("evlano://")
                .Add(new DeepLink("diagnostics-recette")
                    .AddIf(!isInitialized, new DeepLinkStackItem(typeof(HomeTabbedViewModel)))
                    .AddIf(!isInitialized, new DeepLinkStackItem(typeof(MyRecipesViewModel)))
                    .AddInner(
                        new DeepLinkStackItemInner(typeof(RecipeDetailViewModel), typeof(RecipesListAndSelectedIndex))
                            .Add(new DeepLinkStackItemParameter("RecipeTypeId"))
                            .Add(new DeepLinkStackItemParameter("SelectedRecipeId"))
                    )
                )
                .Add(new DeepLink("diagnostics-ingredient")
                    .AddIf(
                        !isInitialized,
                        new DeepLinkStackItem(typeof(HomeTabbedViewModel))
                            .AddInner(new DeepLinkStackItemInner(typeof(MyIngredientsViewModel)))
                            .AddInner(
                                new DeepLinkStackItemInner(
                                        typeof(IngredientDetailViewModel),
                                        typeof(IngredientsListAndSelectedIndex)
                                    )
                                    .Add(new DeepLinkStackItemParameter("IngredientTypeId"))
                                    .Add(new DeepLinkStackItemParameter("SelectedIngredientId")))
                    )
                    .AddInnerIf(
                        isInitialized,
                        new DeepLinkStackItemInner(typeof(IngredientDetailViewModel), typeof(IngredientsListAndSelectedIndex))
                            .Add(new DeepLinkStackItemParameter("IngredientTypeId"))
                            .Add(new DeepLinkStackItemParameter("SelectedIngredientId"))
                    )
                );
            
            // Process the application initialization
            Container.Resolve<IDeepLinkService>().Configure(protocol);

            // The link is followed at once only if navigation is already initialized; before
            // OnStart has run, it is not.
            if (Container.IsRegistered<INavigationService>() && Container.Resolve<INavigationService>().IsInitialized)
            {
                await Container.Resolve<INavigationService>().NavigateToDeepLinkAsync(uri);
            }
            else
            {
                // Saved for OnStart rather than dropped, because there is no navigation stack to
                // push onto yet.
                DeepLinkUri = uri;
            }
        }

        /// <summary>
        /// platformSpecificRegistration may be null. It runs after the shared registrations, and
        /// Autofac uses the last registration for a service by default, so a platform can override
        /// any service registered here.
        /// </summary>
        public App(Action<ContainerBuilder> platformSpecificRegistration)
        {
            // Loads the XAML resources before any registration or navigation happens.
            InitializeComponent();

            var builder = new ContainerBuilder();

            // InstancePerLifetimeScope together with the single scope opened at the end of the
            // constructor gives one instance of each service for the whole app.
            builder.RegisterType<AppCenterLogServiceProvider>().InstancePerLifetimeScope().As<ILogProvider>();
            builder.RegisterType<AppCenterLogService>().InstancePerLifetimeScope().As<ILog>();
            builder.RegisterType<NavigationService>().InstancePerLifetimeScope().As<INavigationService>();
            builder.RegisterType<ViewModelManager>().InstancePerLifetimeScope().As<IViewModelManager>();
            builder.RegisterType<AkavacheCacheService>().InstancePerLifetimeScope().As<ICacheService>();
            builder.RegisterType<DeepLinkService>().InstancePerLifetimeScope().As<IDeepLinkService>();
            builder.RegisterType<PopupService>().InstancePerLifetimeScope().As<IPopupService>();
            builder.RegisterType<CookieContainerService>().InstancePerLifetimeScope().As<ICookieContainerService>();
            builder.RegisterType<UserService>().InstancePerLifetimeScope().As<IUserService>();
            builder.RegisterType<CustomRecipeService>().InstancePerLifetimeScope().As<ICustomRecipeService>();
            builder.RegisterType<PreparedRecipeService>().InstancePerLifetimeScope().As<IPreparedRecipeService>();
            builder.RegisterType<FavoriteRecipeService>().InstancePerLifetimeScope().As<IFavoriteRecipeService>();
            builder.RegisterType<BlackListedIngredientService>().InstancePerLifetimeScope().As<IBlacklistedIngredientService>();
            builder.RegisterType<FavoriteIngredientService>().InstancePerLifetimeScope().As<IFavoriteIngredientService>();
            builder.RegisterType<ConfigService>().InstancePerLifetimeScope().As<IConfigService>();
            builder.RegisterType<ShoppingService>().InstancePerLifetimeScope().As<IShoppingService>();
            builder.RegisterType<IngredientTypeService>().InstancePerLifetimeScope().As<IIngredientTypeService>();
	    builder.RegisterType<IngredientService>().InstancePerLifetimeScope().As<IIngredientService>();
	    builder.RegisterType<RecipeTypeService>().InstancePerLifetimeScope().As<IRecipeTypeService>();
	    builder.RegisterType<RecipeService>().InstancePerLifetimeScope().As<IRecipeService>();
	    // The existing dialog singleton is handed to the container. ExternallyOwned stops Autofac
	    // from disposing it along with the scope.
	    builder.RegisterInstance(UserDialogs.Instance).As<IUserDialogs>().ExternallyOwned();
            builder.RegisterType<AuthenticatedImageService>().InstancePerLifetimeScope().As<IAuthenticatedImageService>();

            // JSON
            var settings = new JsonSerializerSettings
            {
                Error = (sender, args) =>
                {
                    // Reports the failure on the console instead of letting it propagate.
                    System.Console.WriteLine($"BTM : Error occured deserializing data : {args.ErrorContext.Error.Message}");
                    // Marking the error handled makes Json.NET skip the failing value and keep
                    // deserializing, so the caller gets a partly filled object instead of an
                    // exception.
                    args.ErrorContext.Handled = true;
                },
                Converters = new List<JsonConverter>
                {
                    // Default Json converters to read
                    new RecipeIngredientJsonConverter(),
                    new RecipeStepJsonConverter(),
                    new RecipeIngredientDefaultQuantityJsonConverter()
                }
            };
            
            // Every JsonConvert call that passes no explicit settings now uses these converters
            // and this error handling.
            JsonConvert.DefaultSettings = () => settings;

            // The same settings object is also registered in Splat, so code that looks settings up
            // there behaves like JsonConvert.
            Splat.Locator.CurrentMutable.RegisterConstant(settings, typeof(JsonSerializerSettings));


            // Register the ViewModels
            builder.RegisterTypes(
                Assembly
                    .GetExecutingAssembly()
                    .GetTypes()
                    .Where(t => t.Name.EndsWith("ViewModel"))
                    .ToArray()
            );

            // Platform specific services
            platformSpecificRegistration?.Invoke(builder);

            // Translate extensions
            TranslateExtension.Init<Labels>();

            // Building the container
            Container = builder.Build().BeginLifetimeScope();
        }

        /// <summary>
        /// Navigation starts here, only after the constructor has filled Container. App Center
        /// starts after the first page is set up.
        /// </summary>
        protected override async void OnStart()
        {
            // Handle when your app starts
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // Stores the app's language (the phone's, or fr_FR) before the first web call.
            new Extensions.TranslateExtension();

            // A link that arrived before start-up is stored in DeepLinkUri; starting from it
            // replaces the usual home screen, unless it matches no route.
            if (this.DeepLinkUri == null || Container.Resolve<IDeepLinkService>().GetStackItemsFromDeepLink(this.DeepLinkUri) == null)
            {
                // Used when no link is pending, or when the pending link matches neither route in
                // the protocol.
                await Container.Resolve<INavigationService>().InitializeAsync<HomeTabbedViewModel>(Container);
            }
            else
            {
                // Builds the first navigation stack from the stored link, using the cold-start
                // items defined in RequestAppLink.
                await Container.Resolve<INavigationService>().InitializeFromDeeplinkAsync(this.DeepLinkUri, Container);
            }

            // The secret combines both platform IDs, and the SDK picks the one that matches the
            // running platform.
            AppCenter.Start(GetAppCenterSecret(), typeof(Analytics), typeof(Crashes));

            base.OnStart();
        }

        protected override void OnSleep()
        {
            // Removing the handler on sleep and adding it back in OnResume keeps exactly one
            // subscription across sleep and resume cycles.
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            base.OnSleep();
        }

        protected override void OnResume()
        {
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            base.OnResume();
        }

        /// <summary>
        /// Logs any unhandled exception as fatal through the container's ILog while the handler is
        /// attached.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Resolve throws if ILog is not registered; it is registered in the constructor.
            var applicationLogger = Container.Resolve<ILog>();

            // The message is supplied lazily. An ExceptionObject that is not an Exception is
            // passed as null.
            applicationLogger?.Log(LogLevel.Fatal, () => "EvlaNo.AppMobile start", e.ExceptionObject as Exception);
        }

        /// <summary>
        /// Called by Xamarin.Forms when the platform delivers an app link, whether or not the app
        /// has started.
        /// </summary>
        protected override async void OnAppLinkRequestReceived(Uri uri)
        {
            await this.RequestAppLink(uri);
        }

        private static string GetAppCenterSecret()
        {
            // Produces "android=<id>;ios=<id>" from the two configured App Center IDs.
            return
                $"android={AppConfig.AppCenterAndroidAppId};" +
                $"ios={AppConfig.AppCenterIosAppId}";
        }
    }
}
