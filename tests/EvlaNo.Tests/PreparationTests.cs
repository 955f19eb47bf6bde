/*
 * Follows a recipe from its detail into the preparation sheet: scaling the batch quantity,
 * choosing among alternative ingredients, filling the basket from the sheet, validating steps in
 * order, and saving the prepared recipe with its expiry reminder. Later tests restart the app to
 * check that a step left running becomes current, that the log book lists prepared recipes with a
 * detail popup and a confirmed delete, and that reminders stored in shared preferences are
 * scheduled again after a boot broadcast. The helpers reuse Set, Find, Click and TapRecipeTile
 * from OwnRecipeTests, and read step cards by index from the StepsList ItemsStack.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Acr.UserDialogs;
using Application = Xamarin.Forms.Application;
using Android.Content;
using Android.Preferences;
using AndroidStandIn;
using Autofac;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Plugin.LocalNotifications;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using static EvlaNo.Tests.OwnRecipeTests;
using Notification = EvlaNo.AppMobile.Core.Models.Notification;

namespace EvlaNo.Tests
{
    public class PreparationTests
    {
        /// <summary>Opens a recipe's detail from the recipes tab and taps its preparation button.</summary>
        internal static (RecipePreparationView, RecipePreparationViewModel) OpenPreparation(int section, string name)
        {
            // Opens the detail, then its create-new button; StartRecipeLabelText being set marks
            // the sheet as loaded.
            TapRecipeTile(section, name);
            var detail = Device.WaitForPage<RecipeDetailView>();
            Screen.Tap(detail, Labels.RecipeDetailCreateNew);
            var page = Device.WaitForPage<RecipePreparationView>();
            var vm = Device.WaitFor(() => page.BindingContext as RecipePreparationViewModel, "the preparation");
            Device.WaitFor(() => vm.StartRecipeLabelText, "the sheet");
            return (page, vm);
        }

        /// <summary>
        /// Setting focus on and then off around the text change mimics a user typing and leaving
        /// the field, so handlers tied to focus changes run before the caller asserts.
        /// </summary>
        private static void TypeQuantity(Entry entry, string text) => Set(() =>
        {
            ((IVisualElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            entry.Text = text;
            ((IVisualElementController)entry).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        });

        /// <summary>
        /// index is the step's position in the list, 0 for the first step.
        /// </summary>
        private static View StepCard(RecipePreparationView page, int index) => Device.OnMain(() => page.FindByName<ItemsStack>("StepsList").Children[index]);

        /// <summary>
        /// Each card is a Frame with its own ButtonValidate.
        /// </summary>
        internal static void ValidateStep(RecipePreparationView page, int index) => Screen.Tap(Device.OnMain(() => ((Frame)StepCard(page, index)).FindByName<View>("ButtonValidate")));

        private static Color Background(RecipePreparationView page, int index) => Device.OnMain(() => StepCard(page, index).BackgroundColor);

        private static Color Resource(string key) => (Color)Application.Current.Resources[key];

        [Fact]
        public void PreparationSheetScalesTheQuantityChoosesIngredientsAndFillsTheBasket()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // The sheet opens at quantity 30 with the recipe type as its title.
            var (page, vm) = OpenPreparation(1, "Sérum éclat");
            var ingredients = Device.OnMain(() => page.FindByName<ItemsStack>("IngredientsList"));
            // Joins the visible labels of row i into one string, such as 20 mL Huile d'argan.
            string Row(int i) => Device.OnMain(() => string.Join(" ", ((StackLayout)ingredients.Children[i]).Children.OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text)));
            Assert.Equal(("Soin du visage", Labels.RecipeDetailStartRecipe, 30), (vm.Title, vm.StartRecipeLabelText, vm.RecipeQuantity));
            Assert.Equal("20 mL Huile d'argan", Row(0));

            // Scaling: 60 doubles every quantity; outside 5-200 or not an integer, a toast and the old value.
            var entry = Device.OnMain(() => page.FindByName<Entry>("EntryRecipeQuantityIngredients"));
            TypeQuantity(entry, "60");
            // 60 over the base 30 is a factor of 2, so 20, 1, 8 and 1 become 40, 2, 16 and 2.
            Assert.Equal(new[] { 40d, 2, 16, 2 }, vm.CurrentRecipe.Ingredients.Select(i => i.Quantity));
            Assert.Equal("40 mL Huile d'argan", Row(0));
            foreach (var (typed, toast) in new[] { ("4", string.Format(Labels.RecipeDetailQuantityLowerMinToastMessage, 5)), ("201", string.Format(Labels.RecipeDetailQuantityHigherMaxToastMessage, 200)), ("7.5", string.Format(Labels.RecipeDetailQuantityNotIntToastMessage, 5, 200)) })
            {
                TypeQuantity(entry, typed);
                // Each refused value shows its toast with the bounds 5 and 200 and leaves the
                // entry, quantity and first ingredient at 60, 60 and 40.
                Assert.Equal((toast, "60", 60, 40d), (Device.LastToast, entry.Text, vm.RecipeQuantity, vm.CurrentRecipe.Ingredients[0].Quantity));
            }

            // The basket needs every choice line chosen first.
            var basket = Find<Image>(page, i => i.Source is FileImageSource f && f.File == "ic_add_basket.png");
            // While a choice line is still unchosen, no popup opens and only the toast appears.
            Screen.Tap(basket);
            Assert.Equal(Labels.RecipeAddBasketChooseIngredientErrorMesssage, Device.LastToast);
            Assert.Empty(PopupNavigation.Instance.PopupStack);
            // There is one visible picker per choice line; the first lists its two alternatives.
            var pickers = Device.OnMain(() => Screen.All(ingredients).OfType<Picker>().Where(p => p.IsVisible).ToList());
            Assert.Equal(new[] { "Huile essentielle de lavande", "Huile essentielle d'arbre à thé" }, pickers[0].Items);
            Set(() => pickers[0].SelectedIndex = 1);
            Set(() => pickers[1].SelectedIndex = 0);
            // Index 1 of the first picker sets the second alternative as the model's
            // SelectedIngredient.
            Assert.Equal("Huile essentielle d'arbre à thé", ((RecipeIngredientChoice)vm.CurrentRecipe.Ingredients[1].RecipeIngredient).SelectedIngredient.CommercialName);

            Screen.Tap(basket);
            var popup = Device.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() as AddRecipeIngredientsCartView, "the basket popup");
            // Add buttons are found by a tap gesture whose parameter is an IngredientVariant,
            // which also yields each button's variant.
            var addButtons = Device.OnMain(() => Screen.All(popup).OfType<View>().Where(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.CommandParameter is IngredientVariant)).ToList());
            var variants = addButtons.Select(b => (IngredientVariant)b.GestureRecognizers.OfType<TapGestureRecognizer>().First().CommandParameter).ToList();
            // Variants come in sheet order; the first two carry calculated prices of 8.5 and 15.
            Assert.Equal(new[] { 1011, 1012, 1041, 1051 }, variants.Select(v => v.VariantId));
            Assert.Equal(new[] { 8.5f, 15f }, variants.Take(2).Select(v => v.CalculatedPrice));
            Screen.Tap(addButtons[1]);
            Device.WaitFor(() => Device.LastToast == Labels.IngredientDetailAddToBasketSuccessMessage, "the add toast");
            // The popup's first button closes it, after which the sheet's badge shows the one
            // added item.
            Click(Find<Button>(popup));
            Device.WaitFor(() => vm.BadgeCount == 1, "the badge");
            // The badge label counts only if both it and its parent are visible.
            Assert.NotNull(Find<Label>(page, l => l.Text == "1" && l.IsVisible && l.Parent is VisualElement p && p.IsVisible));
        }

        [Fact]
        public void StepsAreValidatedInTurnAndTheFinishSavesThePreparationAndSchedulesItsReminder()
        {
            Device.Start();
            var (page, vm) = OpenPreparation(0, "Sérum éclat");
            var scroll = Device.OnMain(() => page.FindByName<ScrollView>("ScrollviewRecipe"));
            var scrolledTo = new List<Element>();
            // Records each element the page asks the scroll view to bring into view, so the test
            // can check that each new current step is scrolled to.
            Set(() => ((IScrollViewController)scroll).ScrollToRequested += (s, e) => scrolledTo.Add(e.Element));

            Screen.Tap(page, Labels.RecipeDetailStartRecipe);
            // Starting makes step 1 current: it takes the current-step background and white
            // description text, while step 2 stays white.
            Device.WaitFor(() => Background(page, 0) == Resource(Consts.RECIPE_CURRENT_STEP_BACKGROUND), "step 1 current");
            Assert.Equal(Color.White, Device.OnMain(() => ((Frame)StepCard(page, 0)).FindByName<Label>("DescriptionLabel").TextColor));
            Assert.Same(StepCard(page, 0), scrolledTo.Last());
            Assert.Equal(Color.White, Background(page, 1));

            // Validating step n marks it validated and makes step n+1 current and scrolled to; the
            // loop covers the first two of three steps.
            for (var step = 0; step < 2; step++)
            {
                ValidateStep(page, step);
                Device.WaitFor(() => Background(page, step + 1) == Resource(Consts.RECIPE_CURRENT_STEP_BACKGROUND), "the next step current");
                Assert.Equal(Resource(Consts.RECIPE_VALIDATED_STEP_BACKGROUND), Background(page, step));
                Assert.Same(StepCard(page, step + 1), scrolledTo.Last());
            }

            var endMessage = Find<Label>(page, l => l.Text == string.Format(Labels.RecipeEndMessage, "Sérum éclat")).Parent as StackLayout;
            // Before the last step is validated, the end message stays dimmed at 0.1.
            Assert.Equal(0.1, Device.OnMain(() => endMessage.Opacity));
            // before and after bracket the finish, so the reminder time can be checked without
            // knowing the exact moment.
            var before = DateTime.Now;
            ValidateStep(page, 2);
            Device.WaitFor(() => endMessage.Opacity == 1, "the end message");
            var after = DateTime.Now;

            List<PreparedRecipe> prepared = null;
            // Polls the prepared recipes service until one entry exists.
            Device.WaitFor(() => { Device.Run(async () => prepared = await App.Container.Resolve<IPreparedRecipeService>().GetPreparedRecipes()); return prepared.Count == 1; }, "the prepared recipe");
            var saved = prepared[0];
            Assert.Equal(("Sérum éclat", 30, 1), (saved.RecipeName, saved.Quantity, saved.PreparedId));
            // Expiry is the preparation time plus the 90 conservation days.
            Assert.Equal(saved.PreparationDateTime.AddDays(90), saved.ExpirationDateTime);
            // The reminder: 85 % of the 90 conservation days, rounded, so 76 days from now.
            var reminder = Device.WaitFor(() => CrossLocalNotifications.Current.Scheduled.GetValueOrDefault(2), "the reminder");
            Assert.Equal(Labels.ExpirationNotificationTitle, reminder.Title);
            // A 90-day span reads as 3 mois in the body; the reminder sits under key 2 while the
            // PreparedId is 1.
            Assert.Equal(string.Format(Labels.ExpirationNotificationBody, "Sérum éclat", "3 mois"), reminder.Body);
            // 0.85 × 90 is 76.5, and the bracketing times accept only a 76-day offset.
            Assert.InRange(reminder.NotifyTime, before.AddDays(76), after.AddDays(76));
        }

        [Fact]
        public void EachPreparationOfARecipeStartsFromTheRecipesQuantities()
        {
            Device.Start();
            var (page, vm) = OpenPreparation(0, "Sérum éclat");
            // Typing 60 doubles the first ingredient from 20 to 40 in this preparation only.
            TypeQuantity(Device.OnMain(() => page.FindByName<Entry>("EntryRecipeQuantityIngredients")), "60");
            Assert.Equal(40d, vm.CurrentRecipe.Ingredients[0].Quantity);

            AndroidDevice.PressBack();
            Screen.Tap(Device.WaitForPage<RecipeDetailView>(), Labels.RecipeDetailCreateNew);
            // The second preparation must get a new view model, which starts again from 30 and the
            // base quantities 20, 1, 8 and 1.
            var again = Device.WaitFor(() => Device.Shown.BindingContext is RecipePreparationViewModel v && v != vm && v.StartRecipeLabelText != null ? v : null, "the second preparation");
            Assert.Equal(30, again.RecipeQuantity);
            Assert.Equal(new[] { 20d, 1, 8, 1 }, again.CurrentRecipe.Ingredients.Select(i => i.Quantity));
        }

        [Fact]
        public void TwoPreparedRecipesLeaveTwoRemindersScheduled()
        {
            Device.Start();
            // Two recipes from different sections are each prepared to the end; two back presses
            // then leave the sheet and the detail.
            foreach (var (section, name) in new[] { (0, "Sérum éclat"), (2, "Brume corps") })
            {
                var (page, vm) = OpenPreparation(section, name);
                Screen.Tap(page, Labels.RecipeDetailStartRecipe);
                for (var step = 0; step < vm.CurrentRecipe.Steps.Count; step++)
                {
                    // Each step is validated only once it is current, one at a time.
                    Device.WaitFor(() => vm.CurrentRecipe.Steps[step].IsCurrentStep, "the current step");
                    ValidateStep(page, step);
                }
                Device.WaitFor(() => vm.OpacityEndMessage == 1, "the end message");
                AndroidDevice.PressBack();
                AndroidDevice.PressBack();
            }

            string Reminder(int id) => Device.WaitFor(() => CrossLocalNotifications.Current.Scheduled.GetValueOrDefault(id)?.Body, "reminder " + id);
            // Reminder keys follow the order of preparation, 2 then 3, and each body carries its
            // own recipe's shelf life.
            Assert.Equal(string.Format(Labels.ExpirationNotificationBody, "Sérum éclat", "3 mois"), Reminder(2));
            Assert.Equal(string.Format(Labels.ExpirationNotificationBody, "Brume corps", "1 mois"), Reminder(3));
        }

        [Fact]
        public void StepStillMarkedRunningAfterARestartBecomesTheCurrentStep()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // Step 2 is saved as a running appliance step after a finished step 1, as if the app
            // had stopped during it.
            var mixing = new RecipeApplianceStep { StepNumber = 2, Description = "Mixer", ApplianceInstruction = "M=100;P=200;R=300;D=5", ApplianceInstructionDuration = 30, IsRunningApplianceStep = true };
            var mine = new Recipe
            {
                Id = -1, TypeId = 3, Mode = RecipeMode.Custom, Name = "Mon lait", Content = "Doux", DefaultQuantity = 50, DefaultUnit = "mL", PreparationTime = 30,
                Steps = new ObservableCollection<RecipeStep> { new RecipeStep { StepNumber = 1, Description = "Verser", IsDone = true }, mixing, new RecipeStep { StepNumber = 3, Description = "Remplir" } }
            };
            Device.Run(() => App.Container.Resolve<ICustomRecipeService>().AddOrUpdateCustomRecipe(mine));
            // IsStepRunning is stored as false before the restart, so the running state lives only
            // on the step itself.
            Device.Run(() => { Application.Current.Properties["IsStepRunning"] = false; return Application.Current.SavePropertiesAsync(); });

            // keepData keeps the stored recipe and properties across the restart.
            Device.Start(keepData: true);
            Screen.SignIn("alice@example.com", "alice123");
            var (page, vm) = OpenPreparation(3, "Mon lait");
            // On opening, the running step becomes current and loses its running flag, so it is
            // validated like any other step.
            Device.WaitFor(() => vm.CurrentRecipe.Steps[1].IsCurrentStep, "the running step made current");
            Assert.False(vm.CurrentRecipe.Steps[1].IsRunningApplianceStep);
            Device.WaitFor(() => Background(page, 1) == Resource(Consts.RECIPE_CURRENT_STEP_BACKGROUND), "its current colour");

            ValidateStep(page, 1);
            Device.WaitFor(() => vm.CurrentRecipe.Steps[2].IsCurrentStep, "the next step");
            Assert.True(vm.CurrentRecipe.Steps[1].IsDone);
        }

        [Fact]
        public void LogBookListsPreparedRecipesWithTheirExpiryShowsOneAndDeletesAfterTheConfirm()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // A fixed preparation time makes the expected dates exact.
            var prepared = new DateTime(2026, 3, 1, 10, 0, 0);
            var service = App.Container.Resolve<IPreparedRecipeService>();
            var ingredients = new ObservableCollection<RecipeIngredientQuantity> { new RecipeIngredientQuantity { Quantity = 2, Unit = "g", RecipeIngredient = new RecipeIngredientExternal { IngredientName = "Vitamine E", DisplayedIngredient = "Vitamine E" } } };
            // The first prepared recipe has a 90-day span and one external ingredient; the second
            // has 10 days and no ingredients.
            Device.Run(() => service.AddOrUpdatePreparedRecipe(new PreparedRecipe(new Recipe { Id = 1, Name = "Sérum éclat", DefaultUnit = "mL", ConservationDaySpan = 90, Ingredients = ingredients }, 30, prepared)));
            Device.Run(() => service.AddOrUpdatePreparedRecipe(new PreparedRecipe(new Recipe { Id = 2, Name = "Bain d'huile cheveux", DefaultUnit = "mL", ConservationDaySpan = 10 }, 50, prepared)));

            var settings = ServerDataTests.OpenTab<MySettingsViewModel>(4);
            Screen.Tap(Device.Shown, Labels.GoToLogBookButton);
            var page = Device.WaitForPage<LogBookView>();
            // Waits until both entries are loaded before the cards are read.
            var vm = Device.WaitFor(() => (page.BindingContext as LogBookViewModel)?.PreparedRecipes?.Count == 2 ? (LogBookViewModel)page.BindingContext : null, "the prepared recipes");
            var list = Device.OnMain(() => page.FindByName<ItemsStack>("PreparedRecipesItemsStack"));
            Assert.True(Device.OnMain(() => list.IsVisible));
            var cards = Device.OnMain(() => list.Children.ToList());
            string Texts(Element e) => Device.OnMain(() => string.Join(" | ", Screen.All(e).OfType<Label>().Select(l => l.Text)));
            // Card titles are upper-cased, and the card shows the expiry 90 days after preparation
            // as dd MMMM yyyy.
            Assert.StartsWith("SÉRUM ÉCLAT", Texts(cards[0]));
            Assert.Contains(prepared.AddDays(90).ToString("dd MMMM yyyy"), Texts(cards[0]));

            // The card's details button is the view whose tap gesture uses
            // ShowPopupDetailsPreparedRecipeCommand.
            Screen.Tap(Device.OnMain(() => Screen.All(cards[0]).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == vm.ShowPopupDetailsPreparedRecipeCommand))));
            var popup = Device.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() as DetailsPreparationView, "the detail popup");
            var shown = Texts(popup);
            Assert.Contains(prepared.ToString("dd MMMM yyyy"), shown);
            Assert.Contains(prepared.AddDays(90).ToString("dd MMMM yyyy"), shown);
            // Quantity, unit and ingredient name appear as separate labels in the popup.
            Assert.Contains("2 | g | Vitamine E", shown);
            // The popup is removed directly so it no longer covers the list during the deletes.
            Device.Run(() => PopupNavigation.Instance.RemovePageAsync(popup));

            View DeleteOf(View card) => Device.OnMain(() => Screen.All(card).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(g => g.Command == vm.DeletePreparedRecipeCommand)));
            UserDialogs.ConfirmAnswer = c => false;
            // A refused confirm leaves both cards in place.
            Screen.Tap(DeleteOf(cards[1]));
            Assert.Equal(2, Device.OnMain(() => list.Children.Count));
            UserDialogs.ConfirmAnswer = c => c.Message == Labels.LogBookDeletePreparedRecipeConfirmDialogMessage;
            Screen.Tap(DeleteOf(cards[1]));
            Device.WaitFor(() => list.Children.Count == 1, "the card removed");
            UserDialogs.ConfirmAnswer = null;
            List<PreparedRecipe> stored = null;
            Device.Run(async () => stored = await service.GetPreparedRecipes());
            // Only the second card's recipe is gone from storage.
            Assert.Equal("Sérum éclat", Assert.Single(stored).RecipeName);
            // The diagnostics page put the session cookie in the web views' store, which outlives the app:
            // signing out ends that session on the server, so the next fresh start is signed out.
            Device.WaitFor(() => !page.FindByName<LoadingCookieWebView>("WebViewDiagnosticsHistory").FindByName<ActivityIndicator>("Loader").IsVisible, "the diagnostics page");
            Device.Run(() => App.Container.Resolve<IUserService>().Disconnect());
        }

        [Fact]
        public void RemindersAreKeptInSharedPreferencesAndOnlyFutureOnesAreScheduledAgainAfterBoot()
        {
            Device.Start();
            var notifications = DependencyService.Get<INotificationService>();
            var future = DateTime.Now.AddDays(5);
            // Three reminders are created: one due in five days, one already past, and one that is
            // cancelled straight away.
            notifications.Show(new Notification(2, "Bientôt périmée", "Sérum éclat", future));
            notifications.Show(new Notification(3, "Périmée", "Bain d'huile", DateTime.Now.AddMinutes(-1)));
            notifications.Show(new Notification(4, "Annulée", "Brume corps", future));
            notifications.Cancel(4);
            var preferences = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
            // The stored count is 2: cancelling removed reminder 4, while the past one is still
            // kept.
            Assert.Equal(2, preferences.GetInt("NbNotification", 0));

            // A reboot loses the scheduled alarms; the boot broadcast schedules the stored ones again, from a service
            // started in the foreground (Android Q), which the system kills unless it calls StartForeground in time.
            AndroidDevice.ForegroundServiceTimeout = TimeSpan.FromMilliseconds(100);
            var crashes = AndroidDevice.Crashes.Count;
            // Cancelling 2 and 3 empties the schedule as a reboot would, so any reminder scheduled
            // next comes from the boot handling.
            CrossLocalNotifications.Current.Cancel(2);
            CrossLocalNotifications.Current.Cancel(3);
            AndroidDevice.SendBroadcast(new Intent(Intent.ActionBootCompleted));

            var again = Device.WaitFor(() => CrossLocalNotifications.Current.Scheduled.GetValueOrDefault(2), "the future reminder");
            Assert.Equal(("Bientôt périmée", "Sérum éclat", future), (again.Title, again.Body, again.NotifyTime));
            // The past reminder is not scheduled again and leaves storage, which brings the count
            // to 1, and the cancelled one stays gone.
            Assert.False(CrossLocalNotifications.Current.Scheduled.ContainsKey(3));
            Assert.False(CrossLocalNotifications.Current.Scheduled.ContainsKey(4));
            Assert.Equal(1, preferences.GetInt("NbNotification", 0));
            // Waiting beyond the 100 ms foreground timeout and then for idle lets a missed
            // StartForeground appear as a crash before the counts are compared.
            System.Threading.Thread.Sleep(500);
            AndroidDevice.WaitForIdle();
            Assert.Equal(crashes, AndroidDevice.Crashes.Count);
        }
    }
}
