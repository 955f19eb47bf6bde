/*
 * Checks that the recipes and ingredients tabs fill from server data, and that a failing server
 * gives the API error toast and one placeholder section. Each test starts the app, selects a home
 * tab with OpenTab, then polls the tab's view model until its sections have arrived before
 * asserting. OpenTab is shared with the other test classes and needs the main page to be a
 * NavigationPage whose root is the HomeTabbedView, with each tab wrapped in its own
 * NavigationPage.
 */
using System.Linq;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    public class ServerDataTests
    {
        /// <summary>Selects a tab of the home tabs, as a tap on its icon does.</summary>
        public static T OpenTab<T>(int index) where T : class
        {
            // Right after a start the main page may not hold the home tabs yet; the as cast yields
            // null until it does, which keeps the wait going.
            var tabs = Device.WaitFor(() => ((NavigationPage)Application.Current.MainPage).RootPage as HomeTabbedView, "the home tabs");
            // Setting CurrentPage is what a tab tap does; index counts from zero, e.g. 2 is
            // ingredients, 3 recipes and 4 settings in these tests.
            Device.OnMain(() => tabs.CurrentPage = tabs.Children[index]);
            // Returns the tab root's binding context once it is of type T.
            return Device.WaitFor(() => ((NavigationPage)tabs.CurrentPage).RootPage.BindingContext as T, typeof(T).Name);
        }

        [Fact]
        public void RecipesTabListsTheServersTypesAndTheirRecipes()
        {
            Device.Start();
            var recipes = OpenTab<MyRecipesViewModel>(3);

            // Both conditions are needed: four sections and a non-empty last one, so the asserts
            // don't run while sections are still filling.
            var sections = Device.WaitFor(() => recipes.AllTypeRecipes?.Count == 4 && recipes.AllTypeRecipes[3].Recipes.Count > 0 ? recipes.AllTypeRecipes : null, "the recipe sections");
            Assert.Equal(new[] { "Soin du visage", "Soin des cheveux", "Bain & corps", "Maquillage" }, sections.Select(s => s.TypeName));
            // The first section holds the server's recipe followed by the create-your-own entry,
            // in that order.
            Assert.Equal(new[] { "Sérum éclat", Labels.RecipeCreateYourOwn }, sections[0].Recipes.Select(r => r.Name));
        }

        [Fact]
        public void IngredientsTabListsTheServersTypesAndProductsWithPrices()
        {
            Device.Start();
            var ingredients = OpenTab<MyIngredientsViewModel>(2);

            // All three sections must have ingredients before anything is asserted.
            var sections = Device.WaitFor(() => ingredients.AllTypeIngredients?.Count == 3 && ingredients.AllTypeIngredients.All(s => s.Ingredients.Count > 0) ? ingredients.AllTypeIngredients : null, "the ingredient sections");
            Assert.Equal(new[] { 2, 3, 4 }, sections.Select(s => s.TypeId));
            var argan = sections[0].Ingredients.First(i => i.Id == 101);
            // Ingredient 101 in the first section has two variants, priced 8.5 and 15 in that
            // order.
            Assert.Equal(new[] { 8.5f, 15f }, argan.Variants.Select(v => v.CalculatedPrice));
        }

        [Fact]
        public void ServerErrorShowsTheApiErrorToastAndAnEmptyList()
        {
            Device.Start();
            // A language the server does not know: every API path then answers 404.
            Device.Run(() => { Application.Current.Properties["Language"] = "xx_XX"; return Application.Current.SavePropertiesAsync(); });
            // Toasts are counted before the relaunch so only toasts raised after it are searched.
            var toasts = AndroidStandIn.AndroidDevice.Toasts.Count;
            // keepData: true keeps the saved language across the relaunch.
            Device.Start(keepData: true);
            var recipes = OpenTab<MyRecipesViewModel>(3);

            var sections = Device.WaitFor(() => recipes.AllTypeRecipes, "the recipe sections");
            // The home page's config error toast may come after it.
            Assert.Contains(Labels.ApiErrorMessage, AndroidStandIn.AndroidDevice.Toasts.Skip(toasts));
            // On the error the list holds a single placeholder section whose TypeId is -1.
            Assert.Equal(-1, Assert.Single(sections).TypeId);
        }
    }
}
