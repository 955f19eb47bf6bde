/*
 * Covers pages and popups that show web content: onboarding, basket, account and legal popups,
 * magazine, shop, diagnostics and log book, and links in web pages that open app details. Tests
 * tap through the UI with Screen and the helpers imported from LoginTests, then read the web
 * view's URL and HTML to tell which server page loaded. Follow and TapWebBack drive the Android
 * web view of a page, and TapTile picks a Home tile by the command its tap gesture is bound to.
 */
using System;
using System.Linq;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using ImageButton = EvlaNo.AppMobile.Core.Controls.ImageButton;
using static EvlaNo.Tests.LoginTests;

namespace EvlaNo.Tests
{
    public class WebPagesTests
    {
        /// <summary>Follows a link of the page shown in root's web view and waits for the next page.</summary>
        private static Android.Webkit.WebView Follow(Element root, string hrefOrText, string urlEnd)
        {
            // The link is followed inside Device.Run on the web view found in root.
            var web = Web(root);
            Device.Run(() => web.FollowLink(hrefOrText));
            // A null urlEnd is for links that leave the web view, such as ones opening an app
            // detail page; there is no next URL to wait for, so the same web view is returned.
            return urlEnd == null ? web : Web(root, urlEnd);
        }

        /// <summary>Taps the bar's web back button, which shows only while the web view can go back.</summary>
        private static void TapWebBack(Page page, string urlEnd)
        {
            // Read by name through dynamic, so any page exposing an ImageButtonWebviewBack member
            // works; a page without one throws at run time.
            var back = Device.OnMain(() => ((dynamic)page).ImageButtonWebviewBack as View);
            // The button only shows once the web view has moved forward, so it is waited for
            // before the tap.
            Device.WaitFor(() => back.IsVisible, "the web back button");
            Screen.Tap(back);
            Web(page, urlEnd);
            // Back on the first page, the web view can no longer go back and the button must hide
            // again.
            Device.WaitFor(() => !back.IsVisible, "the web back button to hide");
        }

        /// <summary>Taps the Home tile bound to the command.</summary>
        private static void TapTile(Page home, Func<HomeViewModel, ICommand> command) =>
            Screen.Tap(Find<Grid>(home, g => g.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == command((HomeViewModel)home.BindingContext))));

        [Fact]
        public void OnboardingShowsAtFirstLaunchOnly()
        {
            // The first start returns the onboarding popup, whose CookieWebView loads
            // /web/onboarding.
            var onboarding = Device.Start();
            Assert.EndsWith("/web/onboarding", ((UrlWebViewSource)Find<CookieWebView>(onboarding).Source).Url);

            // A relaunch with kept data skips onboarding: Home shows and the popup stack is empty.
            Device.Start(keepData: true);
            Device.WaitForPage<HomeView>();
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }

        [Fact]
        public void BasketPopupNeedsASignedInUser()
        {
            Device.Start();
            // Signed out, the basket tap opens the sign-in request popup instead; its image button
            // closes it.
            TapBasket(Device.Shown);
            var request = Device.WaitForPage<RequestLoginView>();
            Screen.Tap(Find<ImageButton>(request));
            Device.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the request to close");

            SignInFromSettings("alice@example.com", "alice123");
            TapBasket(Device.Shown);
            // Once signed in, the same tap opens the basket web popup, whose HTML carries the
            // empty marker.
            var basket = Device.WaitForPage<WebPopupView>();
            Assert.Contains("id=\"empty\"", Web(basket, "/web/basket").PageHtml);
        }

        [Fact]
        public void SettingsOpenTheAccountLegalTermsAndNoticePopups()
        {
            Device.Start();
            SignInFromSettings("alice@example.com", "alice123");
            var settings = Device.Shown;
            foreach (var (text, page, shows) in new[]
            {
                (Labels.SettingModifyAccount, "/web/account", "alice@example.com"), (Labels.SettingLegalNotice, "/web/legal", "Éditeur"),
                (Labels.SettingsGCS, "/web/terms", "Conditions générales de vente"), (Labels.SettingsApplianceNotice, "/web/notice", "Remplissez le bol")
            })
            {
                // The account entry is a Button, tapped by its text; the three others are
                // PaddingLabels, tapped through their gestures.
                if (text == Labels.SettingModifyAccount)
                    Screen.Tap(settings, text);
                else
                    Screen.Tap(Find<PaddingLabel>(settings, l => l.Text == text));
                var popup = Device.WaitForPage<WebPopupView>();
                Assert.Contains(shows, Web(popup, page).PageHtml);
                // Each popup is closed with its image button, and the stack must be empty before
                // the next entry.
                Screen.Tap(Find<ImageButton>(popup));
                Device.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the popup to close");
            }
        }

        [Fact]
        public void MagazineShopDiagnosticsAndHistoryPagesWithWebBack()
        {
            Device.Start();
            var home = Device.Shown;
            TapTile(home, vm => vm.NavigateToMagazineCommand);
            var magazine = Device.WaitForPage<MagazineView>();
            Assert.Contains("Magazine", Web(magazine, "/web/magazine").PageHtml);
            // The magazine's back button is found by the NavigateBack command it is bound to.
            Screen.Tap(Find<ImageButton>(magazine, b => b.Command == ((MagazineViewModel)magazine.BindingContext).NavigateBack));
            Device.WaitForPage<HomeView>();
            TapTile(home, vm => vm.SwitchToApplianceShopCommand);
            var shop = Device.WaitForPage<ApplianceShopView>();
            Assert.Contains("199", Web(shop, "/web/appliance-shop").PageHtml);

            SignInFromSettings("alice@example.com", "alice123");
            ServerDataTests.OpenTab<MyDiagnosticsViewModel>(1);
            var diagnostics = Device.Shown;
            // The link moves the diagnostics web view to /web/diagnostic?type=2; web back must
            // return to /web/diagnostic.
            Follow(diagnostics, "Soin des cheveux", "/web/diagnostic?type=2");
            TapWebBack(diagnostics, "/web/diagnostic");

            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.GoToLogBookButton);
            var logBook = Device.WaitForPage<LogBookView>();
            // ShowPreparedRecipe is set on the main thread before the log book's web view is used.
            Device.OnMain(() => ((LogBookViewModel)logBook.BindingContext).ShowPreparedRecipe = true);
            Follow(logBook, "Soin des cheveux", "/web/diagnostic?type=2");
            // In the log book, web back lands on /web/diagnostic/history rather than
            // /web/diagnostic.
            TapWebBack(logBook, "/web/diagnostic/history");
        }

        [Fact]
        public void EvlanoLinkInAWebPageOpensTheDetailItNames()
        {
            Device.Start();
            SignInFromSettings("alice@example.com", "alice123");
            ServerDataTests.OpenTab<MyDiagnosticsViewModel>(1);
            var diagnostics = Device.Shown;
            Follow(diagnostics, "Soin des cheveux", "/web/diagnostic?type=2");
            // This link opens an app page, so null skips the URL wait and the test waits for the
            // detail view model's Parameter instead.
            Follow(diagnostics, "Huile essentielle de lavande", null);
            var ingredient = Device.WaitFor(() => (Device.Shown.BindingContext as IngredientDetailViewModel)?.Parameter, "the ingredient detail");
            // The lavender oil link opens ingredient 103 of type 3.
            Assert.Equal((3, 103), (ingredient.IngredientTypeId, ingredient.SelectedIngredientId));

            ServerDataTests.OpenTab<HomeViewModel>(0);
            TapTile(Device.Shown, vm => vm.NavigateToMagazineCommand);
            var magazine = Device.WaitForPage<MagazineView>();
            Web(magazine, "/web/magazine");
            Follow(magazine, "evlano://diagnostics-recette?RecipeTypeId=2&SelectedRecipeId=2", null);
            var recipe = Device.WaitFor(() => (Device.Shown.BindingContext as RecipeDetailViewModel)?.Parameter, "the recipe detail");
            Assert.Equal((2, 2), (recipe.RecipeTypeId, recipe.SelectedRecipeId));

            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.GoToLogBookButton);
            var logBook = Device.WaitForPage<LogBookView>();
            Device.OnMain(() => ((LogBookViewModel)logBook.BindingContext).ShowPreparedRecipe = true);
            Follow(logBook, "Soin des cheveux", "/web/diagnostic?type=2");
            Follow(logBook, "Huile de jojoba", null);
            ingredient = Device.WaitFor(() => (Device.Shown.BindingContext as IngredientDetailViewModel)?.Parameter, "the ingredient detail");
            // From the log book's page, the jojoba oil link opens ingredient 102 of type 2.
            Assert.Equal((2, 102), (ingredient.IngredientTypeId, ingredient.SelectedIngredientId));
        }
    }
}
