/*
 * Exercises custom recipes through the UI. A tile on the recipes tab opens a three-screen wizard
 * (general data, ingredients, steps), and each test types into named controls, taps buttons and
 * reads the saved recipes back from ICustomRecipeService. The helpers run every UI read and write
 * through Device.OnMain, so controls are touched on the main thread while the test thread waits.
 * The tests cover validation that keeps the wizard on its first screen, the edit and delete rules
 * for ingredient and step rows, editing a saved recipe from its detail, and deletion that happens
 * only once the confirm dialog answers yes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Autofac;
using CarouselView.FormsPlugin.Abstractions;
using DLToolkit.Forms.Controls;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using Plugin.Media;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    public class OwnRecipeTests
    {
        /// <summary>
        /// Unlike LoginTests.Find, this one does not wait: it searches once on the main thread and
        /// returns null when nothing matches.
        /// </summary>
        internal static T Find<T>(Element root, Func<T, bool> match = null) where T : Element
            => Device.OnMain(() => Screen.All(root).OfType<T>().FirstOrDefault(e => match == null || match(e)));

        /// <summary>
        /// SendClicked runs the button's Clicked handler and command without any on-screen hit
        /// test; the 0 only gives OnMain a value to return.
        /// </summary>
        internal static void Click(Button button) => Device.OnMain(() => { ((IButtonController)button).SendClicked(); return 0; });

        /// <summary>
        /// Any UI write in these tests goes through here so it runs on the main thread.
        /// </summary>
        internal static void Set(Action action) => Device.OnMain(() => { action(); return 0; });

        /// <summary>Opens the recipes tab, swipes to a section and taps the tile of the recipe named.</summary>
        internal static MyRecipesViewModel TapRecipeTile(int section, string name)
        {
            // Tab index 3 is the recipes tab.
            var recipes = ServerDataTests.OpenTab<MyRecipesViewModel>(3);
            var page = Device.WaitForPage<MyRecipesView>();
            // AllTypeRecipes fills in later, so this waits until the section exists and holds a
            // recipe with this name.
            var tile = Device.WaitFor(() => recipes.AllTypeRecipes?.ElementAtOrDefault(section)?.Recipes.FirstOrDefault(r => r.Name == name), name);
            // The carousel is moved to the section first; the grid is then found by its
            // BindingContext being that section and tapped with the recipe item.
            Set(() => Find<CarouselViewControl>(page).Position = section);
            var list = Device.WaitFor(() => Screen.All(page).OfType<FlowListView>().FirstOrDefault(l => l.BindingContext == recipes.AllTypeRecipes[section]), "the section's grid");
            Set(() => list.FlowPerformTap(recipes.AllTypeRecipes[section].Recipes.First(r => r.Name == name)));
            return recipes;
        }

        internal static List<Recipe> StoredRecipes()
        {
            List<Recipe> stored = null;
            // Device.Run waits for the async call to finish, so stored is set by the time it
            // returns.
            Device.Run(async () => stored = await App.Container.Resolve<ICustomRecipeService>().GetCustomRecipes());
            return stored;
        }

        [Fact]
        public void OwnRecipeIsComposedInThreeScreensSavedAndListedFirstInItsType()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // The create-your-own tile in section 1 opens the wizard on that section's type,
            // recipe type 1.
            var recipes = TapRecipeTile(1, Labels.RecipeCreateYourOwn);
            var wizard = Device.WaitForPage<RecipeCompositionView>();
            var vm = Device.WaitFor(() => wizard.BindingContext as RecipeCompositionViewModel, "the wizard");
            T Named<T>(string name) where T : Element => Device.OnMain(() => wizard.FindByName<T>(name));
            Assert.Equal(1, vm.SelectedRecipeType.Id);

            // Screen 1: a missing name keeps the screen and shows the error.
            Click(Named<Button>("ButtonNext"));
            Device.WaitFor(() => vm.IsErrorVisible, "the error message");
            Assert.Equal(Labels.RecipeCompositionErrorMessage, vm.ErrorMessage);
            Assert.True(Named<View>("SLGlobal").IsVisible);
            // A short file is written to the temp folder and CrossMedia.Current.SourcePath is
            // pointed at it, so the take-picture tap yields that path as the recipe photo.
            var photo = Path.Combine(Path.GetTempPath(), "evlano-test-photo.png");
            File.WriteAllBytes(photo, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            CrossMedia.Current.SourcePath = photo;
            Screen.Tap(wizard, Labels.RecipeCompositionTakePicture);
            var photoPath = Device.WaitFor(() => vm.CustomRecipe.CustomRecipeImagePath, "the photo");
            // The photo preview reads the same path that the recipe stores.
            Assert.Equal(photoPath, ((FileImageSource)vm.RecipeImageSource).File);
            Set(() => Named<Entry>("EntryName").Text = "Mon baume");
            Set(() => Named<Editor>("EditorDescription").Text = "Doux\nNourrissant");
            // With name, description and conservation days filled, Next passes screen 1, unlike
            // the first click with no name.
            Set(() => Named<Entry>("EntryConservationDaySpan").Text = "10");
            Click(Named<Button>("ButtonNext"));
            // Screen 2 counts as shown once SLIngredients is visible; the wait returns the layout
            // itself for the helpers below.
            var ingredients = Device.WaitFor(() => Named<StackLayout>("SLIngredients").IsVisible ? Named<StackLayout>("SLIngredients") : null, "screen 2");
            Assert.False(vm.IsErrorVisible);

            // Screen 2: one ingredient of each kind, the catalogue one edited, the first deleted.
            void Ingredient(int kind, Action choose, string quantity, string unit, string button)
            {
                // In this test, kind is the picker index of the ingredient kind: 0 picks a type, 1
                // a catalogue ingredient and 2 a free name. The quantity goes in the numeric entry
                // and the unit in the screen's last entry.
                Set(() => Named<Picker>("PickerIngredientType").SelectedIndex = kind);
                choose();
                Set(() => Screen.All(ingredients).OfType<Entry>().First(e => e.Keyboard == Keyboard.Numeric).Text = quantity);
                Set(() => Screen.All(ingredients).OfType<Entry>().Last().Text = unit);
                Screen.Tap(ingredients, button);
            }
            // The pickers are told apart by their ItemsSource.
            Picker PickerOf(object items) => Find<Picker>(wizard, p => p.ItemsSource == items);
            Ingredient(0, () => Set(() => PickerOf(vm.AllIngredientTypes).SelectedItem = vm.AllIngredientTypes.First(t => t.Id == 2)), "20", "mL", Labels.RecipeCompositionButtonAddIngredient);
            Ingredient(1, () => Set(() => PickerOf(vm.AllIngredients).SelectedItem = vm.AllIngredients.First(i => i.Id == 103)), "2", "mL", Labels.RecipeCompositionButtonAddIngredient);
            Ingredient(2, () => Set(() => Named<Entry>("EntryIngredientTypeOther").Text = "Cire d'abeille"), "5", "g", Labels.RecipeCompositionButtonAddIngredient);
            // Each row is a StackLayout; in ingredient rows, child 1 starts an edit and child 2
            // deletes, as the taps below show.
            List<StackLayout> Rows(View screen) => Device.OnMain(() => Find<ItemsStack>(screen).Children.Cast<StackLayout>().ToList());
            // Editing the second row, the catalogue one, shows its ingredient picker.
            Screen.Tap(Rows(ingredients)[1].Children[1]);
            Assert.True(Named<View>("SLIngredientTypeIngredient").IsVisible);
            Screen.Tap(Rows(ingredients)[0].Children[2]);
            // While a row is being edited, delete is refused with a toast and row 0 stays.
            Assert.Equal(Labels.RecipeCompositionIngredientDeleteDisabledToastMessage, Device.LastToast);
            // Kind 1 again with no new choice and quantity 3: the edit button changes the row in
            // place.
            Ingredient(1, () => { }, "3", "mL", Labels.RecipeCompositionButtonEditIngredient);
            Screen.Tap(Rows(ingredients)[0].Children[2]);
            // After the edit and the deletion of the type row, two rows remain: the catalogue
            // ingredient at 3 mL and the free-named one at 5 g.
            Assert.Equal(new[] { "3 mL Huile essentielle de lavande", "5 g Cire d'abeille" },
                Rows(ingredients).Select(r => Device.OnMain(() => string.Join(" ", Screen.All(r).OfType<Label>().Select(l => l.Text)))));

            // Screen 3: steps, an appliance one among them, the last edited, the first deleted.
            Click(Named<Button>("ButtonNext"));
            var steps = Device.WaitFor(() => Named<StackLayout>("SLSteps").IsVisible ? Named<StackLayout>("SLSteps") : null, "screen 3");
            void Step(string text, int duration, string button)
            {
                Set(() => Find<Editor>(steps).Text = text);
                // The switch marks an appliance step; its duration entry, the last one, is filled
                // only when the switch is on.
                Set(() => Find<Switch>(steps).IsToggled = duration > 0);
                if (duration > 0)
                    Set(() => Screen.All(steps).OfType<Entry>().Last().Text = duration.ToString());
                Screen.Tap(steps, button);
            }
            Step("Fondre la cire", 0, Labels.RecipeCompositionButtonAddStep);
            Step("Mixer", 30, Labels.RecipeCompositionButtonAddStep);
            Step("Verser", 0, Labels.RecipeCompositionButtonAddStep);
            // In step rows, child 0 starts an edit and the delete control sits inside child 1.
            Screen.Tap(Rows(steps)[2].Children[0]);
            Step("Verser dans un pot", 0, Labels.RecipeCompositionButtonEditStep);
            Screen.Tap(((StackLayout)Rows(steps)[0].Children[1]).Children[1]);
            // Deleting step 1 renumbers the remaining steps from 1.
            Assert.Equal(new[] { "1 Mixer", "2 Verser dans un pot" }, Rows(steps).Select(r => Device.OnMain(() => string.Join(" ", Screen.All(r).OfType<Label>().Select(l => l.Text)))));
            // The remaining appliance step's card uses the RecipeItem resource as its border
            // colour.
            Assert.Equal(Application.Current.Resources["RecipeItem"], Device.OnMain(() => ((Frame)Rows(steps)[0].Children[0]).BorderColor));

            Click(Named<Button>("ButtonFinish"));
            Device.WaitForPage<MyRecipesView>();
            // The new recipe is expected at the head of section 1 once the list refreshes.
            var section = Device.WaitFor(() => recipes.AllTypeRecipes?[1].Recipes.FirstOrDefault()?.Name == "Mon baume" ? recipes.AllTypeRecipes[1] : null, "the new recipe first in its type");
            Assert.Equal(RecipeMode.Custom, section.Recipes[0].Mode);
            var saved = Assert.Single(StoredRecipes());
            // Description newlines are stored as <BR/> and the saved id is expected to be 100001.
            // Preparation time, default quantity and unit are typed on no screen here, yet 30, 50
            // and mL are expected.
            Assert.Equal((100001, "Mon baume", "Doux<BR/>Nourrissant", 1, 30, 50, "mL", 10, photoPath),
                (saved.Id, saved.Name, saved.Description.Html, saved.TypeId, saved.PreparationTime, saved.DefaultQuantity, saved.DefaultUnit, saved.ConservationDaySpan, saved.CustomRecipeImagePath));
            Assert.Equal(new[] { "Huile essentielle de lavande", "Cire d'abeille" }, saved.Ingredients.Select(i => i.RecipeIngredient.DisplayedIngredient));
            // The appliance flag is kept per step, and the 30 typed on screen 3 becomes that
            // step's duration.
            Assert.Equal(new[] { (1, true), (2, false) }, saved.Steps.Select(s => (s.StepNumber, s.IsApplianceStep)));
            Assert.Equal(30, ((RecipeApplianceStep)saved.Steps[0]).ApplianceInstructionDuration);
        }

        [Fact]
        public void RefusedValuesKeepTheWizardOnScreenOneAndKeepTheRecipe()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            TapRecipeTile(1, Labels.RecipeCreateYourOwn);
            var wizard = Device.WaitForPage<RecipeCompositionView>();
            var vm = Device.WaitFor(() => wizard.BindingContext as RecipeCompositionViewModel, "the wizard");
            T Named<T>(string name) where T : Element => Device.OnMain(() => wizard.FindByName<T>(name));
            Set(() => Named<Entry>("EntryName").Text = "Mon baume");
            Set(() => Named<Editor>("EditorDescription").Text = "Doux");
            Set(() => Named<Entry>("EntryConservationDaySpan").Text = "10");
            // A preparation time of 0 is refused, which keeps the wizard on screen 1 even with the
            // other fields filled.
            Set(() => Named<Entry>("EntryPreparationTime").Text = "0");

            Click(Named<Button>("ButtonNext"));
            Device.WaitFor(() => vm.IsErrorVisible, "the error message");
            Assert.True(Named<View>("SLGlobal").IsVisible);
            Assert.False(Named<View>("SLIngredients").IsVisible);
            // Finish's command, refused the same way, leaves neither the wizard nor its recipe.
            Click(Named<Button>("ButtonFinish"));
            // The same page instance and entry text show that Finish neither closed the wizard nor
            // rebuilt it.
            Assert.Same(wizard, Device.WaitForPage<RecipeCompositionView>());
            Assert.Equal("Mon baume", Named<Entry>("EntryName").Text);
            Assert.Empty(StoredRecipes());

            Set(() => Named<Entry>("EntryPreparationTime").Text = "20");
            Click(Named<Button>("ButtonNext"));
            Device.WaitFor(() => Named<View>("SLIngredients").IsVisible, "screen 2");
            // Getting past screen 1 is already enough for the recipe to be stored, before any
            // Finish.
            var saved = Device.WaitFor(() => StoredRecipes().SingleOrDefault(), "the saved recipe");
            Assert.Equal(("Mon baume", 20), (saved.Name, saved.PreparationTime));
        }

        [Fact]
        public void OwnRecipeIsEditedFromItsDetailAndDeletedOnlyAfterTheConfirm()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // The recipe is added with Id -1; the single stored recipe after the edit shows the
            // edit updated it instead of adding another.
            var mine = new Recipe { Id = -1, TypeId = 2, Mode = RecipeMode.Custom, Name = "Mon shampoing", Content = "Doux", DefaultQuantity = 50, DefaultUnit = "mL", PreparationTime = 30, ConservationDaySpan = 5 };
            Device.Run(() => App.Container.Resolve<ICustomRecipeService>().AddOrUpdateCustomRecipe(mine));
            TapRecipeTile(2, "Mon shampoing");
            var detail = Device.WaitForPage<RecipeDetailView>();
            var vm = Device.WaitFor(() => detail.BindingContext as RecipeDetailViewModel, "the detail");

            Screen.Tap(detail, Labels.RecipeDetailEdit);
            var wizard = Device.WaitForPage<RecipeCompositionView>();
            // The wizard opens on the recipe's own type, 2.
            Device.WaitFor(() => (wizard.BindingContext as RecipeCompositionViewModel)?.SelectedRecipeType?.Id == 2, "the wizard on the recipe");
            Assert.Equal("Mon shampoing", Device.OnMain(() => wizard.FindByName<Entry>("EntryName").Text));
            Set(() => wizard.FindByName<Entry>("EntryName").Text = "Mon shampoing doux");
            Click(Device.OnMain(() => wizard.FindByName<Button>("ButtonNext")));
            // Next is clicked again only once screen 2 is visible, so screen 1 cannot take the
            // second click.
            Click(Device.WaitFor(() => wizard.FindByName<Button>("ButtonNext").IsVisible && wizard.FindByName<View>("SLIngredients").IsVisible ? wizard.FindByName<Button>("ButtonNext") : null, "screen 2"));
            Click(Device.WaitFor(() => wizard.FindByName<Button>("ButtonFinish").IsVisible ? wizard.FindByName<Button>("ButtonFinish") : null, "screen 3"));
            Device.WaitForPage<RecipeDetailView>();
            Device.WaitFor(() => vm.Recipes[vm.RecipePosition].Name == "Mon shampoing doux", "the edited recipe on its detail");
            Assert.Equal("Mon shampoing doux", Assert.Single(StoredRecipes()).Name);

            // ConfirmAnswer decides every confirm dialog; answering false keeps the detail page
            // and the stored recipe.
            UserDialogs.ConfirmAnswer = c => false;
            Screen.Tap(detail, Labels.RecipeDetailDelete);
            Assert.Same(detail, Device.WaitForPage<RecipeDetailView>());
            Assert.Single(StoredRecipes());

            // Only the delete dialog's own message gets a yes, so any other confirm would still be
            // refused.
            UserDialogs.ConfirmAnswer = c => c.Message == Labels.RecipeDetailDeleteRecipeConfirmDialogMessage;
            Screen.Tap(detail, Labels.RecipeDetailDelete);
            Device.WaitForPage<MyRecipesView>();
            Assert.Empty(StoredRecipes());
            // Reset so the answer does not carry into later tests.
            UserDialogs.ConfirmAnswer = null;
        }
    }
}
