using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// ViewModel valide for ApplianceShopView
    /// </summary>
    /// <seealso cref="EvlaNo.AppMobile.Core.ViewModels.ViewModelBase" />
    public class ApplianceShopViewModel : ViewModelBase<string>
    {
        /// <summary>
        /// Source of the shop page address, read after navigation.
        /// </summary>
        private readonly IConfigService _configService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplianceShopViewModel"/> class.
        /// </summary>
        /// <param name="logProvider">Instance of logprovider</param>
        /// <param name="navigationService">NavigationService service.</param>
        /// <param name="configService">PARAMETRE Service.</param>
        public ApplianceShopViewModel(ILogProvider logProvider, INavigationService navigationService, IConfigService configService) : base(logProvider, navigationService)
        {
            _configService = configService;
        }

        /// <summary>
        /// Gets a value indicating whether is back button is visible or not.
        /// </summary>
        /// <value>Return <see langword="true"/> if  is back button is visible, otherwhise <see langword="false"/>.</value>
        public override bool IsBackVisible => true;

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public override string Title => Labels.ApplianceShopTitle;

        private string _webViewSourceUrl;
        /// <summary>
        /// Gets or sets the uri of webViewSource
        /// </summary>
        /// <value>The WebViewSourceUrl.</value>
        public string WebViewSourceUrl
        {
            get => _webViewSourceUrl;
            // SetProperty notifies only when the value differs, so assigning the same address
            // again does not reload the page.
            set => SetProperty(ref _webViewSourceUrl, value);
        }

        /// <summary>Transition to this view model before navigation occurred.</summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            // Nothing to prepare before navigation. The completed task only satisfies the async
            // override.
            await Task.FromResult(0);
        }

        /// <summary>Transition to this view model after navigation occurred.</summary>
        public override async Task InitializeAfterNavigationAsync()
        {
            // Loads the configuration and, on failure, shows an alert instead of throwing. A null
            // result leaves the address unset, so the web view stays empty.
            var result = await _configService.GetConfigWithAlertOnError();
            if(result != null)
            {
                // Setting the property through SetProperty raises the change notification that the
                // bound web view needs to load the shop page.
                WebViewSourceUrl = result.WebViewApplianceShop;
            }
        }
    }
}
