/*
 * Backs the tabbed home screen, which has an empty title; once navigation has finished it listens
 * for the user service's web-view connection event, and when that event reports a language
 * different from the previous one it records the new language in the application properties and
 * shows an alert.
 */
using System;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Args;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// ViewModel valide for HomeTabbedView
    /// </summary>
    /// <seealso cref="EvlaNo.AppMobile.Core.ViewModels.ViewModelBase" />
    public class HomeTabbedViewModel : ViewModelBase
    {
        /// <summary>
        /// Source of the web-view connection event that drives the language check.
        /// </summary>
        private readonly IUserService _userService;

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeTabbedViewModel"/> class.
        /// </summary>
        /// <param name="logProvider">Instance of logprovider</param>
        /// <param name="navigationService">NavigationService service.</param>
        /// <param name="userService">User Service.</param>
        public HomeTabbedViewModel(ILogProvider logProvider, INavigationService navigationService, IUserService userService) : base(logProvider, navigationService)
        {
            _userService = userService;
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public override string Title => string.Empty;

        /// <summary>Transition to this view model after navigation occurred.</summary>
        public override async Task InitializeAfterNavigationAsync()
        {
            // Completed task only gives the async method something to await.
            await Task.FromResult(0);
            // Subscribing here means connections raised before navigation completes are not
            // handled.
            _userService.UserConnectedByWebView += UserConnectedByWebview;
        }
        
        /// <summary>
        /// Event handlers must return void, so the alert is awaited inside without the caller
        /// waiting.
        /// </summary>
        private async void UserConnectedByWebview(object sender, UserConnectedByWebviewEventArgs e)
        {
            Console.WriteLine($"BTM : UserConnectedByWebview : old : {e.OldLanguage} - new : {e.NewLanguage}");
            // Case-sensitive comparison: "fr" versus "FR" counts as a change.
            if (!e.NewLanguage.Equals(e.OldLanguage))
            {
                // Written before the alert, so the value is already stored while the dialog is
                // open.
                Application.Current.Properties.AddOrUpdate("Language", e.NewLanguage);
                await Acr.UserDialogs.UserDialogs.Instance.AlertAsync(
                        new Acr.UserDialogs.AlertConfig
                        {
                            Title = Labels.LanguageChangeUserConnectionDialogTitle,
                            Message = Labels.LanguageChangeUserConnectionDialogMessage,
                            OkText = Labels.LanguageChangeUserConnectionDialogOKText
                        });
            }
        }
    }
}
