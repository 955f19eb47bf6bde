/*
 * Shows the diagnostics web page from the app config. Unlike a load at navigation, the config is
 * fetched on every ViewAppearing, so both initialize overrides do nothing.
 */
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Resources;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class MyDiagnosticsViewModel : ViewModelBase<string>
    {
        #region Constructor
        public MyDiagnosticsViewModel(ILogProvider logProvider, INavigationService navigationService,
            IConfigService configService) : base(logProvider, navigationService)
        {
            _configService = configService;
        }

        #endregion

        #region Public Properties
        public override string Title => Labels.MyDiagnosticsTitle;
        public UrlWebViewSource WebViewSourceUrl
        {
            get => _webViewSourceUrl;
            set => SetProperty(ref _webViewSourceUrl, value);
        }
        #endregion

        public override async Task InitializeBeforeNavigationAsync()
        {
            await Task.FromResult(0);
        }

        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        /// <summary>
        /// async void because it overrides a void method; the base call runs before the first
        /// await, so it is not delayed by the config fetch. A null result leaves the previous
        /// source in place.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            var result = await _configService.GetConfigWithAlertOnError();

            if (result != null)
            {
                // The string URL is wrapped in a new UrlWebViewSource because the property is
                // typed as a web view source, not a string.
                WebViewSourceUrl = new UrlWebViewSource() { Url = result.WebViewDiagnostic };
            }

        }
    }
}
