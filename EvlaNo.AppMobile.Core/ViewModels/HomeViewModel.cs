/*
 * Drives the home tab: it shows a greeting and avatar for the connected user and offers commands
 * that open the magazine or appliance shop pages, switch the surrounding HomeTabbedView to another
 * tab, or log the user out and open the login web view. InitializeBeforeNavigationAsync loads the
 * user and fills both displays. It then subscribes to the user service's change event so they
 * refresh later, and fetches the config to show onboarding on first launch. The tab commands
 * expect the page itself as their parameter and look two parents up for the tabbed view.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Views;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class HomeViewModel : ViewModelBase<string>
    {
        /// <summary>
        /// The log provider and navigation service go to the base class; the other services are
        /// kept for initialization, the event handler and the commands.
        /// </summary>
        public HomeViewModel(Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.ILogProvider logProvider,
            Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.INavigationService navigationService,
            IUserService userService,
            IPopupService popupService,
            IAuthenticatedImageService authenticatedImageService,
            IConfigService configService)
            : base(logProvider, navigationService)
        {
            _userService = userService;
            _popupService = popupService;
            _authenticatedImageService = authenticatedImageService;
            _configService = configService;
        }

        public string Message 
        {
            get
            {
                // Computed on every read from the static app configuration, so it raises no change
                // notification of its own.
                return Labels.Home + " " + Configuration.Config.AppConfig.ApplicationName;
            }
        }

        public override string Title => Labels.Home;

        public ImageSource ImageSource
        {
            get
            {
                return _imageSource;
            }
            set
            {
                SetProperty(ref _imageSource, value);
            }
        }

        public string HelloMessage
        {
            get
            {
                return _helloMessage;
            }
            set
            {
                SetProperty(ref _helloMessage, value);
            }
        }

        public ICommand NavigateToMagazineCommand
        {
            get
            {
                // Created on first read and cached, so later reads return the same instance.
                return _navigateToMagazineCommand = _navigateToMagazineCommand ?? new Command(async () => { await NavigationService.NavigateToInsideParentAsync<MagazineViewModel>(); });
            }
        }

        public ICommand SwitchToApplianceShopCommand
        {
            get
            {
                return _navigateToApplianceShopCommand = _navigateToApplianceShopCommand ?? new Command(async () => { await NavigationService.NavigateToInsideParentAsync<ApplianceShopViewModel>(); });
            }
        }

        public ICommand SwitchToDiagnosticsCommand
        {
            get
            {
                // Unlike the navigation commands, a new instance is built on each read. The
                // command parameter must be a ViewBase<HomeViewModel>; anything else arrives as
                // null and makes SwitchToTab throw.
                return new Command<ViewBase<HomeViewModel>>(SwitchToDiagnostics);
            }
        }

        private void SwitchToDiagnostics(ViewBase<HomeViewModel> page)
        {
            SwitchToTab(page, 1);
        }

        public ICommand SwitchToRecipesCommand
        {
            get
            {
                return new Command<ViewBase<HomeViewModel>>(SwitchToRecipes);
            }
        }

        private void SwitchToRecipes(ViewBase<HomeViewModel> page)
        {
            SwitchToTab(page, 3);
        }

        public ICommand SwitchToIngredientsCommand
        {
            get
            {
                return new Command<ViewBase<HomeViewModel>>(SwitchToIngredients);
            }
        }

        private void SwitchToIngredients(ViewBase<HomeViewModel> page)
        {
            SwitchToTab(page, 2);
        }
        public ICommand SwitchToSettingsCommand
        {
            get
            {
                return new Command<ViewBase<HomeViewModel>>(SwitchToSettings);
            }
        }

        private void SwitchToSettings(ViewBase<HomeViewModel> page)
        {
            SwitchToTab(page, 4);
        }


        public async override Task InitializeBeforeNavigationAsync()
        {
            var user = await _userService.GetConnectedUser();

            DisplayHelloMessage(user);
            ShowGoodIcon(user);

            // Registered after the first display so that later user changes re-run the same
            // greeting and icon updates through HomeViewModelConnectedUserHasChanged.
            _userService.ConnectedUserHasChanged += HomeViewModelConnectedUserHasChanged;

            // A null result skips onboarding below and leaves the first-launch flag unchanged.
            ResultConfig result = await _configService.GetConfigWithAlertOnError(null);

            // The flag is absent on a fresh install, so onboarding shows then; it is cleared only
            // once onboarding was shown, so a failed config load retries it on the next launch.
            if (!Application.Current.Properties.ContainsKey("IsFirstLaunch") || (bool)Application.Current.Properties["IsFirstLaunch"])
            {
                if(result != null)
                {
                    await _popupService.ShowPopupWebViewFullScreen(result.WebViewOnBoarding, null);

                    Application.Current.Properties["IsFirstLaunch"] = false;
                }
            }
        }

        public async override Task InitializeAfterNavigationAsync()
        {
            // No work is needed after navigation; this only returns a completed task.
            await Task.FromResult(0);
        }

        private void SwitchToTab(ViewBase<HomeViewModel> page, int tabIndex)
        {
            if (page != null)
            {
                // The page's grandparent in the element tree must be the HomeTabbedView; any other
                // parent chain raises the exception below.
                if (page.Parent.Parent is HomeTabbedView tabbedPage)
                {
                    // Indices run from 0 to Count - 1. For example, with four children the
                    // settings command (index 4) throws, while index 3 selects the fourth child.
                    if (tabIndex < tabbedPage.Children.Count)
                    {
                        tabbedPage.CurrentPage = tabbedPage.Children[tabIndex];
                    }
                    else
                    {
                        throw new Exception($"Unable to go to tab {tabIndex}, there aren't enought child in parent page.");
                    }
                }
                else
                {
                    throw new Exception($"Unable to go to tab {tabIndex}, the parent of the command's parameter is not of type HomeTabbedView.");
                }
            }
            else
            {
                throw new Exception($"Unable to go to tab {tabIndex}, there is no parameter for the command nor the parameter is not of type ViewBase<HomeViewModel>.");
            }
        }

        public ICommand ManageUserCommand
        {
            get
            {
                return new Command(ManageUser);
            }
        }

        /// <summary>
        /// If a user is connected, the disconnect is awaited before the config is fetched, so the
        /// login web view opens after logout has finished. A null config result opens nothing.
        /// </summary>
        private async void ManageUser()
        {
            if (_userService.IsConnected)
            {
                await _userService.Disconnect();
            }

            ResultConfig result = await _configService.GetConfigWithAlertOnError(null);

            if (result != null)
            {
                await _popupService.ShowPopupWebView(result.WebViewLogin, null);
            }
        }

        private async void HomeViewModelConnectedUserHasChanged(object source, EventArgs args)
        {
            // The user is re-read from the service because the event arguments carry no user.
            var user = await _userService.GetConnectedUser();

            DisplayHelloMessage(user);
            ShowGoodIcon(user);
        }

        private void DisplayHelloMessage(User user)
        {
            if(user == null)
            {
                HelloMessage = Labels.HomeUserDisconnectedMessage;
            }
            else
            {
                // The display name fills the placeholder in the localized format string.
                HelloMessage = string.Format(Labels.HomeHelloUserMessage, user.DisplayName);
            }
        }

        private void ShowGoodIcon(User user)
        {
            if (user != null)
            {
                ImageSource = user.DownloadedImage;
            }
            else
            {
                // The string converts implicitly to a file-based ImageSource naming a bundled
                // image. A connected user's image comes from DownloadedImage instead.
                ImageSource = "ic_user_not_connected.png";
            }
        }
    }
}
