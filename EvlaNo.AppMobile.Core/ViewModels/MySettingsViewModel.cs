/*
 * Backs a settings screen. It tracks the connected user and the chosen display language, and
 * exposes commands that either navigate to other pages or open web view popups whose addresses
 * come from a remote configuration. InitializeBeforeNavigationAsync loads the current user,
 * subscribes to the user service's change event and restores the saved language from application
 * properties. The event handler then keeps UserConnected and SelectedLang in step with the
 * service. The names shown in the language picker are the keys of
 * Consts.CONST_API_USER_AVAILABLE_LANGS, while the codes stored locally and sent to the server are
 * its values, so lookups in both directions rely on that dictionary. Most commands are created on
 * first read and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// View model for My Settings page
    /// </summary>
    /// <seealso cref="EvlaNo.AppMobile.Core.ViewModels.ViewModelBase{System.String}" />
    public class MySettingsViewModel : ViewModelBase<string>
    {
        private readonly IUserService _userService;
        private readonly IPopupService _popupService;
        private readonly IAuthenticatedImageService _authenticatedImageService;
        private readonly IConfigService _configService;
        private readonly ICacheService _cacheService;
        private string _requestResponse;
        /// <summary>
        /// Backing field for UserConnected; it is written through the property so that
        /// UserIsConnected is derived from it.
        /// </summary>
        private User _userConnected;
        private bool _userIsConnected;
        private string _selectedLang;
        private string _appVersion;
        private ICommand _goToRecipeCompositionCommand;
        private ICommand _goToLogBookCommand;
        private ICommand _changeLanguageCommand;
        private ICommand _loginCommand;
        private ICommand _createAccountCommand;
        private ICommand _modifyAccountCommand;
        private ICommand _showLegalNoticeCommand;
        private ICommand _showGCSCommand;
        private ICommand _showApplianceNoticeCommand;

        /// <summary>
        /// Stores the injected services and reads the application version once, from a platform
        /// implementation resolved through DependencyService, so IAppInfoService must be registered
        /// before this view model is constructed.
        /// </summary>
        public MySettingsViewModel(ILogProvider logProvider, INavigationService navigationService, IUserService userService, IPopupService popupService, IAuthenticatedImageService authenticatedImageService, IConfigService configService, ICacheService cacheService)
            : base(logProvider, navigationService)
        {
            _userService = userService;
            _popupService = popupService;
            _authenticatedImageService = authenticatedImageService;
            _configService = configService;
            _cacheService = cacheService;

            //Get info
            var appInfoService = DependencyService.Get<IAppInfoService>();
            AppVersion = appInfoService.GetAppVersion();
        }

        public override string Title => Labels.MySettingsTitle;

        #region Public properties

        /// <summary>
        /// Gets or sets the request response.
        /// </summary>
        public string RequestResponse
        {
            get
            {
                return _requestResponse;
            }
            set
            {
                SetProperty(ref _requestResponse, value);
            }
        }

        /// <summary>
        /// Connected user
        /// </summary>
        /// <value>
        /// The user connected.
        /// </value>
        public User UserConnected
        {
            get
            {
                return _userConnected;
            }
            set
            {
                SetProperty(ref _userConnected, value);

                // Derives the flag from the user object, so setting UserConnected to null, as
                // Logout and the change handler do, also sets UserIsConnected to false.
                UserIsConnected = value != null;
            }
        }

        /// <summary>
        /// Determines if user is connected
        /// </summary>
        public bool UserIsConnected
        {
            get
            {
                return _userIsConnected;
            }
            set
            {
                SetProperty(ref _userIsConnected, value);
            }
        }

        /// <summary>
        /// Langs list
        /// </summary>
        public List<string> LangsList
        {
            // Builds a new list from the dictionary keys on every read, in the dictionary's
            // enumeration order; these display names are what SelectedLang is expected to hold.
            get { return Consts.CONST_API_USER_AVAILABLE_LANGS.Keys.ToList(); }
        }

        /// <summary>
        /// Selected lang
        /// </summary>
        public string SelectedLang
        {
            get
            {
                return _selectedLang;
            }
            set
            {
                SetProperty(ref _selectedLang, value);
            }
        }

        /// <summary>
        /// Handles the application version
        /// </summary>
        public string AppVersion
        {
            get
            {
                return _appVersion;
            }
            set
            {
                SetProperty(ref _appVersion, value);
            }
        }



        #endregion

        #region Commands

        /// <summary>
        /// Go to recipe composition page
        /// </summary>
        public ICommand GoToRecipeCompositionCommand => _goToRecipeCompositionCommand ?? (_goToRecipeCompositionCommand = new Command(
            async () => await NavigationService.NavigateToInsideParentAsync<RecipeCompositionViewModel>()));


        /// <summary>
        /// Go to recipe logbook page
        /// </summary>
        public ICommand GoToLogBookCommand => _goToLogBookCommand ?? (_goToLogBookCommand = new Command(
            async () => await NavigationService.NavigateToInsideParentAsync<LogBookViewModel>()));


        /// <summary>
        /// Change language command
        /// </summary>
        public ICommand ChangeLanguageCommand => _changeLanguageCommand ?? (_changeLanguageCommand = new Command(
           //execute
           async () =>
           {
               //If language selected in combobox
               if (!string.IsNullOrWhiteSpace(SelectedLang))
               {
                   // The indexer throws if SelectedLang is not a key of the dictionary; values set
                   // from LangsList or from GetLanguageFromLanguageCode are always keys.
                   var languageCode = Consts.CONST_API_USER_AVAILABLE_LANGS[SelectedLang];

                   //always add or update language in settings application
                   Application.Current.Properties.AddOrUpdate("Language", languageCode);

                   //Switch language if user connected
                   var accountSwitchLanguageResult = true;
                   // The code is saved locally before this check, so it is stored even when the
                   // user is not connected or the server call fails.
                   if (_userIsConnected == true)
                   {
                       // On a false result the error dialog is shown, and the confirmation and
                       // cache clearing below are skipped, although the local property has already
                       // been updated.
                       accountSwitchLanguageResult = await _userService.SwitchUserLanguage(languageCode);

                       if (!accountSwitchLanguageResult)
                       {
                           await
                               UserDialogs.Instance.AlertAsync(new AlertConfig
                               {
                                   Title = Labels.LanguageChangeErrorDialogTitle,
                                   Message = Labels.LanguageChangeErrorDialogMessage,
                                   OkText = Labels.LanguageChangeErrorDialogOKText
                               });
                       }

                   }

                   // Example: with no connected user the result keeps its initial true, so the
                   // confirmation is shown and the cache is cleared without any server call.
                   if (accountSwitchLanguageResult)
                   {
                       // The in-memory cache is cleared only after the confirmation dialog's task
                       // completes.
                       await
                           UserDialogs.Instance.AlertAsync(new AlertConfig
                           {
                               Title = Labels.LanguageChangeConfirmDialogTitle,
                               Message = Labels.LanguageChangeConfirmDialogMessage,
                               OkText = Labels.LanguageChangeConfirmDialogOKText
                           });

                       //Clear cache
                       await _cacheService.DeleteAll(CacheMode.InMemory);
                   }
               }
               else
               {
                   // When no language is picked (null, empty or whitespace), a platform toast
                   // reports the error and nothing is saved.
                   var toastNotification = DependencyService.Get<IToastNotification>();
                   toastNotification.LongAlert(Labels.SettingsChangeLanguageNotPickedErrorMessage);
               }
           }));



        /// <summary>
        /// Login command
        /// </summary>
        public ICommand LoginCommand => _loginCommand ?? (_loginCommand = new Command(
            //execute
            async () =>
            {
                // A null configuration ends the command without opening a popup; any alert on
                // error is left to the config service.
                var configResult = await _configService.GetConfigWithAlertOnError();

                if (configResult != null)
                {

                   
                    //Show popup webview
                    await _popupService.ShowPopupWebView(configResult.WebViewLogin);
                    
                }

            }));



        /// <summary>
        /// Create account command
        /// </summary>
        public ICommand CreateAccountCommand => _createAccountCommand ?? (_createAccountCommand = new Command(
            //execute
            async () =>
            {
                // Same pattern as login, but opens the sign-up address from the configuration.
                var configResult = await _configService.GetConfigWithAlertOnError();

                if (configResult != null)
                {

                    //Show popup webview
                    await _popupService.ShowPopupWebView(configResult.WebViewSignUp);

                }

            }));

        /// <summary>
        /// Logout command
        /// </summary>
        public ICommand LogoutCommand => new Command(async () => await Logout());

        /// <summary>
        /// Disconnects through the service first, then clears the local user. LogoutCommand wraps
        /// this in a new Command on every read instead of caching it like the other commands.
        /// </summary>
        private async Task Logout()
        {
            await _userService.Disconnect();
            // Setting null here also clears UserIsConnected through the UserConnected setter.
            UserConnected = null;
        }


        /// <summary>
        /// Modify account command
        /// </summary>
        public ICommand ModifyAccountCommand => _modifyAccountCommand ?? (_modifyAccountCommand = new Command(
            //execute
            async () =>
            {
                // Same pattern, opening the account editing address.
                var configResult = await _configService.GetConfigWithAlertOnError();

                if (configResult != null)
                {


                    //Show popup webview
                    await _popupService.ShowPopupWebView(configResult.WebViewEditAccount);

                }

            }));




        /// <summary>
        /// Show legal notice command
        /// </summary>
        public ICommand ShowLegalNoticeCommand => _showLegalNoticeCommand ?? (_showLegalNoticeCommand = new Command(
             //execute
             async () =>
             {
                 // Same pattern, opening the legal notice address.
                 var configResult = await _configService.GetConfigWithAlertOnError();

                 if (configResult != null)
                 {


                     //Show popup webview
                     await _popupService.ShowPopupWebView(configResult.WebViewLegal);

                 }

             }));



        /// <summary>
        /// Show GCS notice command
        /// </summary>
        public ICommand ShowGCSCommand => _showGCSCommand ?? (_showGCSCommand = new Command(
             //execute
             async () =>
             {
                 // Same pattern, opening the WebViewCGUV address.
                 var configResult = await _configService.GetConfigWithAlertOnError();

                 if (configResult != null)
                 {


                     //Show popup webview
                     await _popupService.ShowPopupWebView(configResult.WebViewCGUV);

                 }

             }));




        /// <summary>
        /// Show appliance notice command
        /// </summary>
        public ICommand ShowApplianceNoticeCommand => _showApplianceNoticeCommand ?? (_showApplianceNoticeCommand = new Command(
                     //execute
                     async () =>
                     {
                         // Same pattern, opening the appliance notice address.
                         var configResult = await _configService.GetConfigWithAlertOnError();

                         if (configResult != null)
                         {


                             //Show popup webview
                             await _popupService.ShowPopupWebView(configResult.WebViewNotice);

                         }

                     }));


        #endregion

        #region ViewModelBase implementation

        /// <summary>
        /// The flag is reset before the awaited fetch, so the page shows the disconnected state
        /// until the user is loaded. The event subscription is made only after the initial fetch
        /// has completed.
        /// </summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            UserIsConnected = false;
            //Get connected user
            UserConnected = await _userService.GetConnectedUser();

            //Subscribe to connected user change
            _userService.ConnectedUserHasChanged += MySettingsViewModelConnectedUserHasChanged;

            //Get saved language
            if (Application.Current.Properties.ContainsKey("Language"))
            {
                // The stored value is a language code; it is mapped back to its display name so
                // that SelectedLang matches an entry of LangsList.
                string savedLanguageCode = Application.Current.Properties["Language"].ToString();

                SelectedLang = GetLanguageFromLanguageCode(savedLanguageCode);
            }
        }

        /// <summary>
        /// No work is needed after navigation; awaiting an already completed task satisfies the
        /// async override.
        /// </summary>
        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Handles the connected user change event
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private async void MySettingsViewModelConnectedUserHasChanged(object sender, EventArgs e)
        {
            // Re-reads the user from the service instead of using the event arguments, and falls
            // back to clearing the local user when the service reports no connection.
            if (_userService.IsConnected == true)
            {
                UserConnected = await _userService.GetConnectedUser();
                // The picker follows the language code stored on the user, so a login can
                // overwrite a language chosen locally before it.
                SelectedLang = GetLanguageFromLanguageCode(UserConnected.Lang);
            }
            else
            {
                UserConnected = null;
            }
        }


        /// <summary>
        /// Get language from language  code
        /// </summary>
        /// <param name="languageCode">The language code.</param>
        /// <returns></returns>
        private string GetLanguageFromLanguageCode(string languageCode)
        {
            // Reverse lookup by value: First throws InvalidOperationException when no entry has
            // this code, and if two names share a code, the first in enumeration order wins.
            // Example: with an entry "English" mapped to "en", the code "en" returns "English".
            return Consts.CONST_API_USER_AVAILABLE_LANGS.First(x => x.Value == languageCode).Key;

        }

        #endregion

    }
}
