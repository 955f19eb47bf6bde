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
    public class SettingsTests : IDisposable
    {
        private readonly IUserDialogs _dialogs = UserDialogs.Instance;
        private readonly List<string> _alerts = new List<string>();

        public SettingsTests()
        {
            UserDialogs.Instance = new Recorder(_alerts, _dialogs);
        }

        public void Dispose() => UserDialogs.Instance = _dialogs;

        /// <summary>Signs in as the app does once the web sign-in has set the session.</summary>
        internal static void SignIn(string login, string password) =>
            Device.Run(() => App.Container.Resolve<IUserService>().Connect(login, password));

        /// <summary>The texts of the buttons and labels the user can see on a page.</summary>
        internal static List<string> VisibleTexts(Element root) => Device.OnMain(() => Descendants(root)
            .Where(e => Ancestors(e, root).All(v => v is not VisualElement ve || ve.IsVisible))
            .Select(e => e is Button b ? b.Text : (e as Label)?.Text).Where(t => t != null).ToList());

        /// <summary>Taps the visible button showing this text, as a finger does.</summary>
        internal static void Tap(Element root, string text) => Device.OnMain(() =>
        {
            var button = Descendants(root).OfType<Button>().Single(b => b.Text == text && Ancestors(b, root).All(v => v is not VisualElement ve || ve.IsVisible));
            button.Command.Execute(button.CommandParameter);
            return true;
        });

        private static IEnumerable<Element> Descendants(Element e) =>
            new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Descendants));

        private static IEnumerable<Element> Ancestors(Element e, Element root)
        {
            for (; e != null && e != root.Parent; e = e.Parent)
                yield return e;
        }

        [Fact]
        public void LanguageChoiceIsStoredSentConfirmedAndUsedByPagesBuiltAfterwards()
        {
            Device.Start();
            SignIn("alice@example.com", "alice123");
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            var page = Device.WaitForPage<MySettingsView>();
            var picker = Device.OnMain(() => page.FindByName<StackLayout>("MySettings").Children.OfType<StackLayout>().SelectMany(s => s.Children).OfType<Picker>().Single());
            var validate = Device.OnMain(() => Labels.ValidateText);

            Device.OnMain(() => picker.SelectedIndex = -1);
            Tap(page, validate);
            Assert.Equal(Labels.SettingsChangeLanguageNotPickedErrorMessage, Device.LastToast);

            Device.OnMain(() => picker.SelectedItem = "English");
            Tap(page, validate);
            Device.WaitFor(() => _alerts.Contains(Labels.LanguageChangeConfirmDialogTitle), "the confirmation alert");
            Assert.Equal("en_US", Device.OnMain(() => Application.Current.Properties["Language"]));

            // The server keeps the account's language: a new session reads it back.
            Device.Start(keepData: true);
            SignIn("alice@example.com", "alice123");
            Device.Run(async () => Assert.Equal("en_US", (await App.Container.Resolve<IUserService>().GetConnectedUser()).Lang));
            ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Assert.Contains("My preparation log book", VisibleTexts(Device.WaitForPage<MySettingsView>()));
            // The account speaks French again for the other tests.
            Device.Run(() => App.Container.Resolve<IUserService>().SwitchUserLanguage("fr_FR"));
        }

        [Fact]
        public void VersionShowsTheManifestsVersionName()
        {
            Device.Start();
            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);

            Assert.Equal("1.0", settings.AppVersion);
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
            Assert.Empty(signedIn.Intersect(VisibleTexts(page)));
            Assert.Equal(signedOut, signedOut.Intersect(VisibleTexts(page)));

            SignIn("bob@example.com", "bob123");
            Device.WaitFor(() => signedIn.All(VisibleTexts(page).Contains), "the signed-in entries");
            Assert.Contains("Bob", string.Join("|", VisibleTexts(page)));
            Assert.Empty(signedOut.Intersect(VisibleTexts(page)));

            Tap(page, Labels.GoToLogBookButton);
            Device.WaitForPage<LogBookView>();
            AndroidDevice.PressBack();
            Tap(Device.WaitForPage<MySettingsView>(), Labels.RecipeCompositionButton);
            Device.WaitForPage<RecipeCompositionView>();
            AndroidDevice.PressBack();
            Tap(Device.WaitForPage<MySettingsView>(), Labels.SettingModifyAccount);
            Assert.EndsWith("/web/account", Device.WaitFor(() => ((Device.Shown as WebPopupView)?.FindByName<LoadingCookieWebView>("WebView").WebViewSource as UrlWebViewSource)?.Url, "the account page"));
            AndroidDevice.PressBack();
            Tap(Device.WaitForPage<MySettingsView>(), Labels.SettingsConnectionLogout);
            Device.WaitFor(() => signedOut.All(VisibleTexts(page).Contains), "the signed-out entries");
            Assert.Empty(signedIn.Intersect(VisibleTexts(page)));
        }

        private sealed class Recorder : IUserDialogs
        {
            private readonly List<string> _alerts;
            private readonly IUserDialogs _inner;

            public Recorder(List<string> alerts, IUserDialogs inner)
            {
                _alerts = alerts;
                _inner = inner;
            }

            public Task AlertAsync(AlertConfig config)
            {
                lock (_alerts)
                    _alerts.Add(config.Title);
                return _inner.AlertAsync(config);
            }

            public Task<bool> ConfirmAsync(ConfirmConfig config) => _inner.ConfirmAsync(config);
        }
    }
}
