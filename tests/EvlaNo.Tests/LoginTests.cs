/*
 * Drives the sign-in flows end to end on a running app. Helpers find elements in the visual tree,
 * reach the native web view inside the login popup, fill and submit its form, and wait for the
 * popup to close and the user to appear. Each test starts the app with Device.Start, then checks
 * how Settings, Home, the basket badge, the stored session cookie and the language property follow
 * sign-in, sign-up, sign-out and a restart. A sign-in counts as done only once both the popup has
 * left the stack and the view model reports the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Autofac;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace EvlaNo.Tests
{
    public class LoginTests
    {
        /// <summary>The first element under root of type T that matches (waits for it).</summary>
        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element =>
            Device.WaitFor(() => ((IElementController)root).Descendants().OfType<T>().FirstOrDefault(e => match == null || match(e)), typeof(T).Name);


        /// <summary>The basket icon of a page's bar.</summary>
        public static void TapBasket(Page page) => Screen.Tap(Find<RelativeLayout>(page, r => r.GestureRecognizers.Count > 0));

        /// <summary>The native web view of the first CookieWebView under root, once a page has loaded in it.</summary>
        public static Android.Webkit.WebView Web(Element root, string urlEnd = null)
        {
            var element = Find<CookieWebView>(root);
            // The renderer is looked up again on each try until it yields a native control, since
            // the element may not have been rendered yet.
            var web = Device.WaitFor(() => (Platform.GetRenderer(element) as WebViewRenderer)?.Control, "the web view");
            // Waits for a URL ending in urlEnd (any URL when urlEnd is null) and for a completed
            // page load before the view is used.
            Device.WaitFor(() => web.Url != null && (urlEnd == null || web.Url.EndsWith(urlEnd)) && web.PageLoad.IsCompleted, "the page " + urlEnd);
            return web;
        }

        /// <summary>Submits the web form (sign-in or sign-up) shown in the popup.</summary>
        public static void Submit(Page popup, Dictionary<string, string> fields)
        {
            var web = Web(popup);
            // SubmitForm touches the native view, so it goes through Device.Run; the wait after it
            // covers the page the submission loads.
            Device.Run(() => web.SubmitForm(fields));
            Device.WaitFor(() => web.PageLoad.IsCompleted, "the answer page");
        }

        public static void SignIn(Page popup, string login, string password) =>
            Submit(popup, new Dictionary<string, string> { ["login"] = login, ["password"] = password });

        /// <summary>
        /// This is resolved from the app's container on every access, so it reflects whichever app
        /// Device.Start created last.
        /// </summary>
        public static IUserService Users => App.Container.Resolve<IUserService>();

        /// <summary>Signs in from Settings' login button; returns the Settings view model.</summary>
        public static MySettingsViewModel SignInFromSettings(string login, string password)
        {
            // Tab index 4 is the Settings tab in these flows.
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.SettingsConnectionLogin);
            var popup = Device.WaitForPage<WebPopupView>();
            SignIn(popup, login, password);
            // The popup leaving the stack and the view model reporting the user are separate
            // signals, so each one is awaited.
            Device.WaitFor(() => !PopupNavigation.Instance.PopupStack.Contains(popup), "the login popup to close");
            Device.WaitFor(() => settings.UserIsConnected, "the signed-in user");
            return settings;
        }

        [Fact]
        public void SignInFromSettingsShowsTheAccountAndClosesThePopup()
        {
            Device.Start();
            var settings = SignInFromSettings("alice@example.com", "alice123");

            Assert.Equal("Alice", settings.UserConnected.DisplayName);
            Assert.NotNull(settings.UserConnected.DownloadedImage);
            // An empty PopupStack means the sign-in left no popup behind.
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            // The server's session id is base64: the web page's cookie reaches the app with its '=' padding.
            Assert.EndsWith("==", Device.OnMain(() => (string)Application.Current.Properties["SessionIdCookie"]));
        }

        [Fact]
        public void SignInFromHomeAvatar()
        {
            Device.Start();
            var home = Device.WaitFor(() => Device.Shown.BindingContext as HomeViewModel, "home");
            // The avatar is the tappable Image whose source is the home view model's ImageSource,
            // which is still the signed-out icon at this point.
            Screen.Tap(Find<Image>(Device.Shown, i => i.GestureRecognizers.Count > 0 && i.Source == home.ImageSource));
            var popup = Device.WaitForPage<WebPopupView>();
            // While signed out, the avatar opens the web login page.
            Assert.EndsWith("/web/login", Web(popup).Url);

            SignIn(popup, "alice@example.com", "alice123");

            Device.WaitFor(() => !PopupNavigation.Instance.PopupStack.Contains(popup), "the login popup to close");
            Device.WaitFor(() => home.HelloMessage == string.Format(Labels.HomeHelloUserMessage, "Alice"), "the greeting");
        }

        [Fact]
        public void SignInFromTheRequestLoginPopupOfAGatedAction()
        {
            Device.Start();
            var home = Device.Shown;
            // While signed out, the basket tap is gated and shows RequestLoginView instead of the
            // basket.
            TapBasket(home);
            var request = Device.WaitForPage<RequestLoginView>();
            Screen.Tap(request, Labels.SettingsConnectionLogin);
            var popup = Device.WaitForPage<WebPopupView>();
            // The request popup is replaced rather than kept under the login popup, which is why
            // the stack can drop to zero after sign-in.
            Assert.DoesNotContain(request, PopupNavigation.Instance.PopupStack);

            SignIn(popup, "alice@example.com", "alice123");

            Device.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the login popup to close");
            Assert.True(Users.IsConnected);
        }

        [Fact]
        public void SignUpFromSettingsSignsTheNewAccountIn()
        {
            Device.Start();
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.SettingsCreateAccount);
            var popup = Device.WaitForPage<WebPopupView>();
            // Eight hex characters of a fresh GUID give a new login on each run, so the sign-up
            // does not meet an account made by an earlier run.
            var login = "carol" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";

            Submit(popup, new Dictionary<string, string> { ["login"] = login, ["password"] = "carol123", ["name"] = "Carol Doe", ["display_name"] = "Carol" });

            Device.WaitFor(() => settings.UserIsConnected, "the new user");
            Assert.Equal((login, "Carol"), (settings.UserConnected.Login, settings.UserConnected.DisplayName));
        }

        [Fact]
        public void HomeSettingsAndBadgeFollowTheSignedInUser()
        {
            Device.Start();
            var home = Device.WaitFor(() => Device.Shown.BindingContext as HomeViewModel, "home");
            Assert.Equal(Labels.HomeUserDisconnectedMessage, home.HelloMessage);
            Assert.Equal("ic_user_not_connected.png", ((FileImageSource)home.ImageSource).File);

            var settings = SignInFromSettings("alice@example.com", "alice123");
            // The deep link opens the ingredient detail for type 2 with ingredient 101
            // preselected. Its ingredients load later, hence the wait before the command runs.
            Device.Link("evlano://diagnostics-ingredient?IngredientTypeId=2&SelectedIngredientId=101");
            var detail = Device.WaitFor(() => Device.Shown.BindingContext as IngredientDetailViewModel, "the ingredient detail");
            Device.WaitFor(() => detail.Ingredients?.Any() == true, "the ingredients");
            // The command runs on the main thread with variant id 1011; the lambda returns 0 only
            // because OnMain expects a value.
            Device.OnMain(() => { detail.AddToBasketCommand.Execute(1011); return 0; });
            Device.WaitFor(() => detail.BadgeCount == 1, "the badge of the detail");

            var homeTab = ServerDataTests.OpenTab<HomeViewModel>(0);
            // The home tab keeps its view model, so the earlier home reference sees the badge and
            // greeting updates.
            Assert.Same(home, homeTab);
            Device.WaitFor(() => home.BadgeCount == 1, "the badge of home");
            Assert.Equal(string.Format(Labels.HomeHelloUserMessage, "Alice"), home.HelloMessage);
            // After sign-in the avatar is the very StreamImageSource object that settings
            // downloaded.
            Assert.Same(settings.UserConnected.DownloadedImage, home.ImageSource);
            Assert.IsType<StreamImageSource>(home.ImageSource);
        }

        [Fact]
        public void AccountLanguageDifferentFromTheAppsIsStoredWithAnAlert()
        {
            // Alerts gather across tests, so only those shown after this count are inspected.
            var shown = ConsoleUserDialogs.Alerts.Count;
            Device.Start();
            Assert.Equal("fr_FR", Device.OnMain(() => Application.Current.Properties["Language"]));
            SignInFromSettings("bob@example.com", "bob123");

            // The second account's language differs from the starting fr_FR, so signing in both
            // raises the alert and stores en_US.
            Device.WaitFor(() => ConsoleUserDialogs.Alerts.Skip(shown).Contains(Labels.LanguageChangeUserConnectionDialogTitle), "the language alert");
            Assert.Equal("en_US", Device.OnMain(() => Application.Current.Properties["Language"]));

            shown = ConsoleUserDialogs.Alerts.Count;
            // After a fresh start without keepData, signing in with the first account raises no
            // new alert.
            Device.Start();
            SignInFromSettings("alice@example.com", "alice123");
            Assert.Empty(ConsoleUserDialogs.Alerts.Skip(shown));
        }

        [Fact]
        public void SignOutFromSettingsAndFromHome()
        {
            Device.Start();
            var settings = SignInFromSettings("alice@example.com", "alice123");
            Screen.Tap(Device.Shown, Labels.SettingsConnectionLogout);
            Device.WaitFor(() => !settings.UserIsConnected, "the signed-out settings");
            Assert.False(Users.IsConnected);
            // Signing out removes the SessionIdCookie key itself, not just its value.
            Assert.False(Device.OnMain(() => Application.Current.Properties.ContainsKey("SessionIdCookie")));
            var home = ServerDataTests.OpenTab<HomeViewModel>(0);
            Device.WaitFor(() => home.HelloMessage == Labels.HomeUserDisconnectedMessage, "the signed-out greeting");
            // The basket badge goes back to 0 with the signed-out greeting.
            Assert.Equal(0, home.BadgeCount);

            SignInFromSettings("alice@example.com", "alice123");
            ServerDataTests.OpenTab<HomeViewModel>(0);
            Device.WaitFor(() => home.HelloMessage == string.Format(Labels.HomeHelloUserMessage, "Alice"), "the greeting");
            // While signed in, the same avatar tap signs out and then opens the login popup.
            Screen.Tap(Find<Image>(Device.Shown, i => i.GestureRecognizers.Count > 0 && i.Source == home.ImageSource));
            Device.WaitFor(() => home.HelloMessage == Labels.HomeUserDisconnectedMessage, "the signed-out greeting");
            Assert.False(Users.IsConnected);
            Device.WaitForPage<WebPopupView>();
            Assert.False(settings.UserIsConnected);
        }

        [Fact]
        public void SessionIsRestoredWhenTheAppStartsAgain()
        {
            Device.Start();
            SignInFromSettings("alice@example.com", "alice123");

            // keepData keeps the stored properties, so the user comes back with no popup shown.
            Device.Start(keepData: true);

            var home = Device.WaitFor(() => Device.Shown.BindingContext as HomeViewModel, "home");
            Device.WaitFor(() => home.HelloMessage == string.Format(Labels.HomeHelloUserMessage, "Alice"), "the restored user's greeting");
            Assert.True(Users.IsConnected);
        }

        [Fact]
        public void WrongPasswordLeavesTheAppSignedOut()
        {
            Device.Start();
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.SettingsConnectionLogin);
            var popup = Device.WaitForPage<WebPopupView>();

            SignIn(popup, "alice@example.com", "wrong");

            // The answer page carries an element with id error, and the popup stays open for
            // another try.
            Assert.Contains("id=\"error\"", Web(popup).PageHtml);
            Assert.Contains(popup, PopupNavigation.Instance.PopupStack);
            Assert.False(Users.IsConnected);
            Assert.False(settings.UserIsConnected);
            Assert.False(Device.OnMain(() => Application.Current.Properties.ContainsKey("SessionIdCookie")));
        }
    }
}
