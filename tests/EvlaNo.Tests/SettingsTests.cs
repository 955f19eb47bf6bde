/*
 * Exercises the settings tab: choosing a language, the version text, and the entries that depend
 * on being signed in. The tests drive the page through Screen and read it back through
 * VisibleTexts, so assertions match only what has no hidden ancestor. Some tests restart with
 * keepData: true to check what a new session reads back, and the language test puts the account
 * back to fr_FR on the server at its end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Autofac;
using AndroidStandIn;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    public class SettingsTests
    {
        /// <summary>The texts of the buttons and labels the user can see on a page.</summary>
        internal static List<string> VisibleTexts(Element root) => Device.OnMain(() => Screen.All(root).Where(Screen.Visible)
            .Select(e => e is Button b ? b.Text : (e as Label)?.Text).Where(t => t != null).ToList());

        [Fact]
        public void LanguageChoiceIsStoredSentConfirmedAndUsedByPagesBuiltAfterwards()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            var page = Device.WaitForPage<MySettingsView>();
            // The picker is the only Picker among the children of StackLayouts directly inside the
            // MySettings layout; Single throws if there are none or several.
            var picker = Device.OnMain(() => page.FindByName<StackLayout>("MySettings").Children.OfType<StackLayout>().SelectMany(s => s.Children).OfType<Picker>().Single());
            // The caption is read on the main thread, as are all Labels texts in these tests.
            var validate = Device.OnMain(() => Labels.ValidateText);

            // Clearing the selection checks the error path first: validating with nothing picked
            // only raises the not-picked toast.
            Device.OnMain(() => picker.SelectedIndex = -1);
            Screen.Tap(page, validate);
            Assert.Equal(Labels.SettingsChangeLanguageNotPickedErrorMessage, Device.LastToast);

            // Alerts are counted now so the wait looks only at alerts raised by this validation.
            var shown = ConsoleUserDialogs.Alerts.Count;
            Device.OnMain(() => picker.SelectedItem = "English");
            Screen.Tap(page, validate);
            Device.WaitFor(() => ConsoleUserDialogs.Alerts.Skip(shown).Contains(Labels.LanguageChangeConfirmDialogTitle), "the confirmation alert");
            // The choice is stored in the app properties as a culture code, e.g. English gives
            // en_US.
            Assert.Equal("en_US", Device.OnMain(() => Application.Current.Properties["Language"]));

            // The server keeps the account's language: a new session reads it back.
            Device.Start(keepData: true);
            // A fresh sign-in after the restart makes the next check read Lang from the connected
            // user the service returns.
            Screen.SignIn("alice@example.com", "alice123");
            // The lambda is async so GetConnectedUser is awaited before the assertion runs.
            Device.Run(async () => Assert.Equal("en_US", (await App.Container.Resolve<IUserService>().GetConnectedUser()).Lang));
            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            // The settings page, built after the change, shows its English text.
            Assert.Contains("My preparation log book", VisibleTexts(Device.WaitForPage<MySettingsView>()));
            // The account speaks French again for the other tests.
            Device.Run(() => App.Container.Resolve<IUserService>().SwitchUserLanguage("fr_FR"));
        }

        [Fact]
        public void VersionShowsTheManifestsVersionName()
        {
            Device.Start();
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);

            // AppVersion is the manifest's version name, here 1.0.
            Assert.Equal("1.0", settings.AppVersion);
            // SettingVersion is a format string; it is filled with 1.0 and the result must be
            // among the visible texts.
            Assert.Contains(string.Format(Device.OnMain(() => Labels.SettingVersion), "1.0"), VisibleTexts(Device.WaitForPage<MySettingsView>()));
        }

        [Fact]
        public void SignedInEntriesOpenLogBookOwnRecipeAccountAndSignOut()
        {
            Device.Start();
            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            var page = Device.WaitForPage<MySettingsView>();
            var signedOut = new[] { Labels.SettingsConnectionLogin, Labels.SettingsCreateAccount };
            var signedIn = new[] { Labels.GoToLogBookButton, Labels.RecipeCompositionButton, Labels.SettingModifyAccount, Labels.SettingsConnectionLogout };
            // At start no one is signed in, so none of the signed-in entries may show.
            Assert.Empty(signedIn.Intersect(VisibleTexts(page)));
            // Intersect keeps signedOut's order, so Equal also proves both signed-out entries are
            // shown.
            Assert.Equal(signedOut, signedOut.Intersect(VisibleTexts(page)));

            Screen.SignIn("bob@example.com", "bob123");
            // The sign-in goes through the service, not the page, so the wait polls until the page
            // shows all four entries.
            Device.WaitFor(() => signedIn.All(VisibleTexts(page).Contains), "the signed-in entries");
            // The name sits inside a longer text, so all texts are joined and searched as one
            // string.
            Assert.Contains("Bob", string.Join("|", VisibleTexts(page)));
            Assert.Empty(signedOut.Intersect(VisibleTexts(page)));

            // Each entry is checked by opening its page and pressing back; the settings page is
            // waited for again before each tap.
            Screen.Tap(page, Labels.GoToLogBookButton);
            Device.WaitForPage<LogBookView>();
            AndroidDevice.PressBack();
            Screen.Tap(Device.WaitForPage<MySettingsView>(), Labels.RecipeCompositionButton);
            Device.WaitForPage<RecipeCompositionView>();
            AndroidDevice.PressBack();
            Screen.Tap(Device.WaitForPage<MySettingsView>(), Labels.SettingModifyAccount);
            // The account entry opens a web popup whose LoadingCookieWebView named WebView must
            // load a URL ending in /web/account.
            Assert.EndsWith("/web/account", Device.WaitFor(() => ((Device.Shown as WebPopupView)?.FindByName<LoadingCookieWebView>("WebView").WebViewSource as UrlWebViewSource)?.Url, "the account page"));
            AndroidDevice.PressBack();
            Screen.Tap(Device.WaitForPage<MySettingsView>(), Labels.SettingsConnectionLogout);
            // Signing out brings back the signed-out entries and hides the signed-in ones.
            Device.WaitFor(() => signedOut.All(VisibleTexts(page).Contains), "the signed-out entries");
            Assert.Empty(signedIn.Intersect(VisibleTexts(page)));
        }
    }
}
