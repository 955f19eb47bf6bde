/*
 * Shows a magazine web page whose address is read from the app config once after navigation. The
 * address is exposed as a plain string property for the view to bind to.
 */
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class MagazineViewModel : ViewModelBase<string>
    {
    #region Constructor
        public MagazineViewModel(ILogProvider logProvider, INavigationService navigationService,
            IConfigService configService) : base(logProvider, navigationService)
        {
            _configService = configService;
        }
        #endregion

        #region Public Properties
        public override string Title => Labels.MagazineTitle;
        public override bool IsBackVisible => true;
        public string WebViewSourceUrl
        {
            get => _webViewSourceUrl;
            set => SetProperty(ref _webViewSourceUrl, value);
        }
        #endregion
        public override async Task InitializeBeforeNavigationAsync()
        {
            // No work is needed before navigation.
            await Task.FromResult(0);
        }
        public override async Task InitializeAfterNavigationAsync()
        {
            var result = await _configService.GetConfigWithAlertOnError();

            // When the config lookup yields null, the URL is left unchanged, which is still null
            // on a first visit.
            if (result != null)
            {
                WebViewSourceUrl = result.WebViewMagazine;
            }
        }

    }
}
