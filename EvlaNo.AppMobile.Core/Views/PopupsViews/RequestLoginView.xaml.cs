/*
 * Shows a popup page that is its own binding source and offers commands to close it or to fetch
 * the app configuration and swap the popup for a web view of the sign-up or login URL. Both web
 * commands go through ShowWebPopupAction, which starts closing this popup and then asks the popup
 * service to open the web view.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Services;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RequestLoginView : PopupPage
    {

        private readonly IPopupService _popupService;
        private readonly IConfigService _configService;

        public RequestLoginView()
        {
            InitializeComponent();
            // Binding to itself lets the XAML bind straight to the command properties declared
            // below.
            BindingContext = this;
            _popupService = App.Container.Resolve<IPopupService>();
            _configService = App.Container.Resolve<IConfigService>();
        }

        #region Commands

        private ICommand _closePopupCommand;
        /// <summary>
        /// The command is created on first read and the same instance is reused afterwards.
        /// </summary>
        public ICommand ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(ClosePopup));

        private async void ClosePopup()
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private ICommand _showWebPopupCreateAccount;
        public ICommand ShowWebPopupCreateAccount => _showWebPopupCreateAccount ?? (_showWebPopupCreateAccount = new Command( async () =>
        {                  
            var result = await _configService.GetConfigWithAlertOnError();
            // When no configuration comes back, this popup stays open and no web view is shown.
            if(result != null)
                await ShowWebPopupAction(result.WebViewSignUp);
        }));

        private ICommand _showWebPopupLogin;
        public ICommand ShowWebPopupLogin => _showWebPopupLogin ?? (_showWebPopupLogin = new Command( async () =>
        {
            var result = await _configService.GetConfigWithAlertOnError();
            if(result != null)
                await ShowWebPopupAction(result.WebViewLogin);
        }));

        private async System.Threading.Tasks.Task ShowWebPopupAction(string url)
        {
            // ClosePopup is async void and is not awaited, so the web view request can begin
            // before the pop has finished.
            ClosePopup();
            await _popupService.ShowPopupWebView(url);
        }

        #endregion

	}
}
