/*
 * Shared base for parameterized view models that adds app-wide navigation commands, a web cart
 * popup and a shopping cart badge on top of the framework base. The constructor's parameters are
 * only forwarded to the framework base, while the user and shopping services come from
 * App.Container. Each command is built on first read and then cached. While a screen is visible it
 * listens for changes of the connected user and reloads BadgeCount from the shopping service when
 * it appears and on each change, and ViewDisappearing removes that listener.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;
using System;
using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public abstract class ViewModelBase<TParameter> : Dorbetor.Prileno.Framework.Xamarin.ViewModels.ViewModelBase<TParameter>
    {
        protected string Name { get; set; } 

        protected Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.ILog Logger { get; private set; }

        protected ViewModelBase(Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.ILogProvider logProvider,
                                Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.INavigationService navigationService)
            : base(logProvider, navigationService)
        {
            // The container must already be built when any derived view model is constructed,
            // since both services are resolved here rather than injected.
            _userService = App.Container.Resolve<IUserService>();
            _shoppingService = App.Container.Resolve<IShoppingService>();
        }

        /// <summary>
        /// Gets a value indicating whether the search is visible.
        /// </summary>
        /// <value><c>true</c> if the search is visible; otherwise, <c>false</c>.</value>
        public virtual bool IsSearchVisible
        {
            // Derived screens override this to hide the search entry; the base shows it.
            get { return true; }
        }

        private ICommand _navigateToHome;

        /// <summary>
        /// The ?? assignment creates the command on the first read, so every later binding gets the
        /// same instance.
        /// </summary>
        public ICommand NavigateToHome => _navigateToHome ?? (_navigateToHome = new Command(async() =>
                                                                                            await this.NavigationService.NavigateToAsync<HomeViewModel>()));

        private ICommand _navigateToMyIngredients;

        public ICommand NavigateToMyIngredients => _navigateToMyIngredients ?? (_navigateToMyIngredients = new Command(async() =>
                                                                                                                        await this.NavigationService.NavigateToAsync<MyIngredientsViewModel>()));

        private ICommand _navigateToSearch;

        public ICommand NavigateToSearch => _navigateToSearch ?? (_navigateToSearch = new Command(async () =>
                                                                                                   await this.NavigationService.NavigateToAsync<SearchViewModel>()));

        private ICommand _navigateToSettingsEvlaNoConnection;

        /// <summary>
        /// Command&lt;bool&gt; means the bound command parameter must be a bool; it is passed on as
        /// the navigation parameter of the settings screen.
        /// </summary>
        public ICommand NavigateToSettingsEvlaNoConnection => _navigateToSettingsEvlaNoConnection ?? (_navigateToSettingsEvlaNoConnection = new Command<bool>(async(mustCloseOnConnected) =>
                                                                                                                                                                      await this.NavigationService.NavigateToAsync<SettingsEvlaNoConnectionViewModel, bool>(mustCloseOnConnected)));

        private ICommand _navigateBack;

        /// <summary>
        /// Passing this lets the navigation service know which view model is leaving.
        /// </summary>
        public ICommand NavigateBack => _navigateBack ?? (_navigateBack = new Command(async() =>
                                                                                      await this.NavigationService.GoBackAsync(this)));

        private ICommand _showWebPopup;

        public ICommand ShowWebPopup
        {
            get
            {
                return _showWebPopup ?? (_showWebPopup = new Command(async () =>
                {
                    // The user service is resolved again here instead of using the cached field.
                    var userService = App.Container.Resolve<IUserService>();

                    // The config is only requested when this returns true; otherwise the command
                    // ends without showing anything.
                    var isConnected = await userService.RequestPopupIfUserNotConnected();

                    if (isConnected)
                    {
                        var configService = App.Container.Resolve<IConfigService>();

                        // A null result ends the command without opening a popup.
                        var result = await configService.GetConfigWithAlertOnError(null);
                        if (result != null)
                        {
                            var popupService = App.Container.Resolve<IPopupService>();

                            // The popup opens the WebViewCart address taken from the fetched
                            // config.
                            await popupService.ShowPopupWebView(url: result.WebViewCart);
                        }
                    }

                }));
            }
        }

        private IUserService _userService;
        private IShoppingService _shoppingService;
        private int _badgeCount;

        public int BadgeCount
        {
            get
            {
                return _badgeCount;
            }
            set
            {
                // SetProperty stores the value and raises a change notification under the name
                // BadgeCount, so bound badges redraw.
                SetProperty<int>(ref _badgeCount, value, nameof(BadgeCount));
            }
        }

        /// <summary>
        /// The handler is added before the badge is refreshed, so a screen left before the count
        /// arrives has already subscribed when ViewDisappearing removes it.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            _userService.ConnectedUserHasChanged += ViewModelBaseGenericConnectedUserHasChanged;

            await UpdateBadgeCount();
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();

            // Each ViewAppearing adds one subscription, so this removal must follow it; without it
            // a hidden screen would keep reloading its badge whenever the connected user changes.
            _userService.ConnectedUserHasChanged -= ViewModelBaseGenericConnectedUserHasChanged;
        }

        private async void ViewModelBaseGenericConnectedUserHasChanged(object sender, EventArgs e)
        {
            await UpdateBadgeCount();
        }

        protected async Task UpdateBadgeCount()
        {
            // The awaited count goes through the BadgeCount setter, so the badge updates once the
            // shopping service answers.
            BadgeCount = await _shoppingService.GetShoppingCartItemCount();
        }
    }
}
