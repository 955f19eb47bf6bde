/*
 * Works the catalogue the way a user does: home tiles, the ingredients and recipes tabs with their
 * type picker and carousel, filter popups, ingredient and recipe details, favourites, blacklist,
 * search and the basket badge. Helpers find views in a main-thread copy of the visual tree, tap
 * the visible image with a given file, tap a flow-list cell by its item, and reach the top popup
 * through PopupNavigation. A filter popup is closed by clicking its single PaddingButton. Expected
 * ids, names and section counts come from the server's data for a signed-out user, or for one of
 * the test accounts once Screen.SignIn has run.
 */
using System.Collections.Generic;
using System.Linq;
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
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    /// <summary>Recipes, ingredients, search, filters, favourites, blacklist and basket, as the user works them.</summary>
    public class CatalogueTests
    {
        /// <summary>
        /// Screen.All walks the tree on the main thread and the result is copied into a list. LINQ
        /// over it can then run on the test thread without touching live children.
        /// </summary>
        private static List<Element> Tree(Element root) => Device.OnMain(() => Screen.All(root).ToList());

        /// <summary>The shown image (or image button) with that file.</summary>
        private static View Icon(Element root, string file) => Device.WaitFor(() => Tree(root).OfType<View>().FirstOrDefault(v =>
            (v is Image i && (i.Source as FileImageSource)?.File == file || v is EvlaNo.AppMobile.Core.Controls.ImageButton b && b.ImageSource == file) && Screen.Visible(v)), file);

        /// <summary>Taps the shown cell of a flow list whose item passes the test.</summary>
        private static void TapItem(Element root, System.Func<object, bool> which)
        {
            // A cell here is any view two levels under a visible FlowListView, with the list's
            // item as its BindingContext. The first cell whose item passes the test is tapped,
            // after waiting until one exists.
            var cell = Device.WaitFor(() => Tree(root).OfType<FlowListView>().Where(Screen.Visible).SelectMany(l => Tree(l).OfType<View>()).FirstOrDefault(v => v.Parent?.Parent is FlowListView && which(v.BindingContext)), "the item");
            Screen.Tap(cell);
        }

        /// <summary>
        /// Pushes append to PopupStack, so LastOrDefault is the top popup. The wait ends once that
        /// popup is a T.
        /// </summary>
        private static T Popup<T>() where T : class => Device.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() as T, typeof(T).Name);

        private static void Validate(Page popup)
        {
            // Single throws unless the popup holds exactly one PaddingButton. It is clicked
            // through IButtonController as a tap would be, and the test then waits until the popup
            // has left the stack.
            Device.OnMain(() => { ((IButtonController)Tree(popup).OfType<PaddingButton>().Single()).SendClicked(); return true; });
            Device.WaitFor(() => !PopupNavigation.Instance.PopupStack.Contains(popup), "the popup to close");
        }

        private static HomeTabbedView Tabs => Device.WaitFor(() => ((NavigationPage)Application.Current.MainPage).RootPage as HomeTabbedView, "the home tabs");

        /// <summary>
        /// TabPage is whatever the current tab's navigation stack shows on top. After opening a
        /// detail from a tab, that is the detail and not the tab's root.
        /// </summary>
        private static Page TabPage => Device.OnMain(() => ((NavigationPage)Tabs.CurrentPage).CurrentPage);

        [Fact]
        public void HomeTilesSwitchToTheirTabs()
        {
            Device.Start();
            var home = Device.WaitForPage<HomeView>();
            var tiles = Device.OnMain(() => home.FindByName<Grid>("ContainerGrid").Children.ToList());

            // Each pair is a tile index and the tab it must select: tile 4 goes to tab 4. Tile 3
            // is not tapped.
            foreach (var (tile, tab) in new[] { (0, 1), (1, 2), (2, 3), (4, 4) })
            {
                // Going back to the first tab before each tap makes every switch visible in
                // CurrentPage.
                Device.OnMain(() => Tabs.CurrentPage = Tabs.Children[0]);
                Screen.Tap(tiles[tile]);
                Assert.Equal(tab, Device.OnMain(() => Tabs.Children.IndexOf(Tabs.CurrentPage)));
                // Lets the tab finish loading before the next tap, so the app is quiet when the test ends.
                Device.WaitFor(() => TabPage.BindingContext switch
                {
                    MyIngredientsViewModel i => i.AllTypeIngredients?.Count == 3 && i.AllTypeIngredients[2].Ingredients.Count > 0,
                    MyRecipesViewModel r => r.AllTypeRecipes?.Count == 4 && r.AllTypeRecipes[3].Recipes.Count > 0,
                    MyDiagnosticsViewModel d => d.WebViewSourceUrl != null,
                    var other => other != null
                }, "the tab to load");
            }
        }

        [Fact]
        public void IngredientsTabKeepsPickerAndCarouselInStepWithFavouritesFirstAndOpensAProduct()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);
            // Signed in, a section with TypeId -2 comes first, holding the user's own items. It
            // may be empty, so only the sections after it must be filled.
            var sections = Device.WaitFor(() => vm.AllTypeIngredients?.Count == 4 && vm.AllTypeIngredients.Skip(1).All(s => s.Ingredients.Count > 0) ? vm.AllTypeIngredients : null, "the sections");
            Assert.Equal(new[] { -2, 2, 3, 4 }, sections.Select(s => s.TypeId));
            Assert.Equal(Labels.MyOwnIngredientsSectionTitle, sections[0].TypeName);
            // The own section lists only the user's favourite, ingredient 101.
            Assert.Equal(new[] { 101 }, sections[0].Ingredients.Select(i => i.Id));

            var page = TabPage;
            var picker = Device.OnMain(() => page.FindByName<HorizontalPicker>("SubSectionNames"));
            var carousel = Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel"));
            // The carousel shows the section at DisplayedTypeIndex. The test waits for that before
            // driving either control.
            Device.WaitFor(() => carousel.Content?.BindingContext == sections[vm.DisplayedTypeIndex], "the shown type");

            // The picker builds one child per type name. Tapping the fourth (index 3) must move
            // both the view model and the carousel.
            Screen.Tap(Device.WaitFor(() => picker.ContainerItemStack.Children.Count == 4 ? picker.ContainerItemStack.Children[3] : null, "the type names"));
            Device.WaitFor(() => vm.DisplayedTypeIndex == 3 && carousel.Content?.BindingContext == sections[3], "the carousel to follow the picker");

            // Setting Position stands for a swipe. The view model and the picker must then both
            // move to index 2.
            Device.OnMain(() => carousel.Position = 2);
            Device.WaitFor(() => vm.DisplayedTypeIndex == 2 && picker.Position == 2, "the picker to follow the swipe");

            TapItem(page, item => (item as Ingredient)?.Id == 104);
            var detail = Device.WaitFor(() => Device.Shown.BindingContext as IngredientDetailViewModel, "the ingredient detail");
            // Ingredient 104 is in the section at index 3, which is TypeId 3. The detail is opened
            // with that type and id.
            Assert.Equal((3, 104), (detail.Parameter.IngredientTypeId, detail.Parameter.SelectedIngredientId));
        }

        [Fact]
        public void IngredientTypeNamesDraggedToTheirEndSettleOnTheLastTypeOnTheMainThread()
        {
            Device.Start();
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);
            var sections = Device.WaitFor(() => vm.AllTypeIngredients?.Count == 3 && vm.AllTypeIngredients.All(s => s.Ingredients.Count > 0) ? vm.AllTypeIngredients : null, "the sections");
            var page = TabPage;
            var picker = Device.OnMain(() => page.FindByName<HorizontalPicker>("SubSectionNames"));
            var carousel = Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel"));
            Device.WaitFor(() => carousel.Content?.BindingContext == sections[0], "the first type");
            // offMain turns true if any Position change arrives while IsInvokeRequired is true,
            // that is, off the main thread.
            var offMain = false;
            Device.OnMain(() => { picker.PropertyChanged += (s, e) => offMain |= e.PropertyName == nameof(HorizontalPicker.Position) && Xamarin.Forms.Device.IsInvokeRequired; return true; });

            // The finger drags the type names to their end and lets go: once they are still, the
            // picker settles on the last type, on the main thread, and the carousel follows.
            Device.OnMain(() => { ((IScrollViewController)picker).SetScrolledPosition(1000, 0); return true; });
            // With three sections the last index is 2. The carousel must show that section as
            // well.
            Device.WaitFor(() => picker.Position == 2 && carousel.Content?.BindingContext == sections[2], "the last type");
            Assert.False(offMain);
        }

        /// <summary>Opens the filter popup with the filter button of the page, lets the user set it, and validates.</summary>
        private static void Filter<T>(Page page, string button, System.Action<T> choose) where T : Page
        {
            Screen.Tap(Icon(page, button));
            var popup = Popup<T>();
            Device.OnMain(() => { choose(popup); return true; });
            Validate(popup);
        }

        /// <summary>Waits until the type sections (favourites aside) hold these ingredients.</summary>
        private static void WaitShown(MyIngredientsViewModel vm, params int[] ids)
            => Device.WaitFor(() => vm.AllTypeIngredients.Count == 4 && vm.AllTypeIngredients.Skip(1).SelectMany(s => s.Ingredients).Select(i => i.Id).OrderBy(i => i).SequenceEqual(ids), "ingredients " + string.Join(",", ids));

        [Fact]
        public void IngredientsFilterPopupFiltersByFavouritesBlacklistOriginAndCertificationAndEmptyTypesSayTheyAreEmpty()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);
            Device.WaitFor(() => vm.AllTypeIngredients?.Count == 4 && vm.AllTypeIngredients[3].Ingredients.Count > 0, "the sections");
            var page = TabPage;

            // The popup's only Switch limits the list to favourites, so only 101 remains.
            Filter<FilterIngredientView>(page, "ic_filter_ing.png", p => Tree(p).OfType<Switch>().Single().IsToggled = true);
            WaitShown(vm, 101);
            // The favourites filter empties the section at index 2, which must then carry the
            // empty-type message. Index 1 still holds 101 and so has none.
            Device.WaitFor(() => vm.AllTypeIngredients[2].ErrorMessage == Labels.IngredientsEmptyTypeMessage, "the empty-type message");
            Assert.Null(vm.AllTypeIngredients[1].ErrorMessage);
            // Showing index 3, another section the filter empties, must put the message on screen
            // and not only in the view model.
            Device.OnMain(() => vm.DisplayedTypeIndex = 3);
            Device.WaitFor(() => Tree(page).OfType<Label>().Any(l => l.Text == Labels.IngredientsEmptyTypeMessage && Screen.Visible(l)), "the message on screen");

            // Choice i of the blacklist picker must leave exactly blacklist[i]. Choice 0 keeps all
            // five, choice 1 leaves out 104, and choice 2 keeps only 104.
            var blacklist = new[] { new[] { 101, 102, 103, 104, 105 }, new[] { 101, 102, 103, 105 }, new[] { 104 } };
            for (var choice = 0; choice < 3; choice++)
            {
                Filter<FilterIngredientView>(page, "ic_filter_ing.png", p =>
                {
                    // Favourites-only is turned off on every pass, so only the blacklist choice
                    // narrows the list.
                    Tree(p).OfType<Switch>().Single().IsToggled = false;
                    p.FindByName<Picker>("PickerBlackList").SelectedIndex = choice;
                });
                WaitShown(vm, blacklist[choice]);
            }

            Filter<FilterIngredientView>(page, "ic_filter_ing.png", p =>
            {
                p.FindByName<Picker>("PickerBlackList").SelectedIndex = 0;
                // The pickers with both a source and a title are taken in tree order: the first
                // lists origins, the second certifications.
                var pickers = Tree(p).OfType<Picker>().Where(x => x.ItemsSource != null && x.Title != null).ToList();
                Assert.Contains("Maroc", pickers[0].ItemsSource.Cast<string>());
                pickers[0].SelectedItem = "Maroc";
            });
            // With the blacklist back at 0, the origin choice alone leaves only 101.
            WaitShown(vm, 101);

            Filter<FilterIngredientView>(page, "ic_filter_ing.png", p =>
            {
                var pickers = Tree(p).OfType<Picker>().Where(x => x.ItemsSource != null && x.Title != null).ToList();
                // The origin goes back to the default value, and the blacklist stays at 0 from the
                // previous popup. So only the certification narrows, leaving 101, 102 and 103.
                pickers[0].SelectedItem = Labels.TextFilterDefaultValue;
                pickers[1].SelectedItem = "Bio";
            });
            WaitShown(vm, 101, 102, 103);
        }

        [Fact]
        public void IngredientsTabWithNoTypeShowsTheNoTypeMessage()
        {
            Device.Start();
            // A language the server does not know: it then has no product category to give.
            Device.Run(() => { Application.Current.Properties["Language"] = "xx_XX"; return Application.Current.SavePropertiesAsync(); });
            Device.Start(keepData: true);
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);

            var section = Device.WaitFor(() => vm.AllTypeIngredients?.SingleOrDefault(), "the placeholder section");
            // With no type from the server, the tab shows a single placeholder section with TypeId
            // -1 and the no-type title and message.
            Assert.Equal((-1, Labels.IngredientsNoTypeErrorTitle, Labels.IngredientsNoTypeErrorMessage), (section.TypeId, section.TypeName, section.ErrorMessage));
            Device.WaitFor(() => Tree(TabPage).OfType<Label>().Any(l => l.Text == Labels.IngredientsNoTypeErrorMessage && Screen.Visible(l)), "the message on screen");
        }

        /// <summary>Opens the ingredients tab and taps that product in the shown type.</summary>
        private static IngredientDetailViewModel OpenIngredient(int typeIndex, int id)
        {
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);
            // The own section (TypeId -2) is allowed to be empty. Every type section must have
            // loaded.
            Device.WaitFor(() => vm.AllTypeIngredients?.Count >= 3 && vm.AllTypeIngredients.All(s => s.TypeId == -2 || s.Ingredients.Count > 0), "the sections");
            // typeIndex counts types without the own section. Adding Count - 3 shifts it by one
            // when signed in (four sections) and not when signed out (three): type 2 becomes index
            // 3 or 2.
            Device.OnMain(() => vm.DisplayedTypeIndex = typeIndex + vm.AllTypeIngredients.Count - 3);
            TapItem(TabPage, item => (item as Ingredient)?.Id == id);
            // The detail counts only once the product at its IngredientPosition is the tapped one,
            // so a detail that has not loaded yet is not returned.
            return Device.WaitFor(() => Device.Shown.BindingContext is IngredientDetailViewModel d && d.Ingredients?.ElementAtOrDefault(d.IngredientPosition)?.Id == id ? d : null, "the ingredient detail");
        }

        /// <summary>
        /// Back taps the page's back-arrow image, not the hardware back button.
        /// </summary>
        private static void Back() => Screen.Tap(Icon(Device.Shown, "ic_back_black.png"));

        private static void WaitToast(string toast) => Device.WaitFor(() => Device.LastToast == toast, toast);

        [Fact]
        public void IngredientDetailSwipesWithinTheTypeAndAnUnknownProductToastsAndGoesBack()
        {
            Device.Start();
            var detail = OpenIngredient(1, 103);
            var page = Device.Shown;
            // The detail lists only the products of the tapped product's type, here 103 and 104.
            Assert.Equal(new[] { 103, 104 }, detail.Ingredients.Select(i => i.Id));
            var carousel = Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel"));
            var picker = Device.OnMain(() => page.FindByName<HorizontalPicker>("SubSectionNames"));

            // Swiping to position 1 must move the detail's position, its name picker and the
            // carousel content to product 104 together.
            Device.OnMain(() => carousel.Position = 1);
            Device.WaitFor(() => detail.IngredientPosition == 1 && picker.Position == 1 && (carousel.Content?.BindingContext as Ingredient)?.Id == 104, "the next product of the type");

            // Id 999 is not in type 3, so the detail toasts that the product is unknown and
            // leaves.
            Device.Link("evlano://diagnostics-ingredient?IngredientTypeId=3&SelectedIngredientId=999");
            WaitToast(Labels.IngredientDetailErrorNotFound);
            // The wait ends once the shown page is no longer a detail for 999, whatever page the
            // app went back to.
            Device.WaitFor(() => !(Device.Shown.BindingContext is IngredientDetailViewModel d && d.Parameter.SelectedIngredientId == 999), "the way back");
        }

        [Fact]
        public void IngredientWithoutAPictureShowsNoImageInTheListAndTheDetail()
        {
            Device.Start();
            // The rose water has no picture on the server.
            var vm = ServerDataTests.OpenTab<MyIngredientsViewModel>(2);
            Device.WaitFor(() => vm.AllTypeIngredients?.Count == 3 && vm.AllTypeIngredients[2].Ingredients.Count > 0, "the sections");
            Device.OnMain(() => vm.DisplayedTypeIndex = 2);
            // A tile without a picture has an Image with a null Source that is still visible,
            // rather than no Image at all.
            Device.WaitFor(() => Tree(TabPage).OfType<Image>().Any(i => (i.BindingContext as Ingredient)?.Id == 105 && i.Source == null && Screen.Visible(i)), "the tile without a picture");
            OpenIngredient(2, 105);
            Device.WaitFor(() => Tree(Device.Shown).OfType<Image>().Any(i => (i.BindingContext as Ingredient)?.Id == 105 && i.Source == null && Screen.Visible(i)), "the detail without a picture");
        }

        [Fact]
        public void IngredientFavouriteAndBlacklistAreToggledOnTheServerAndTheListsShowThem()
        {
            Device.Start();
            OpenIngredient(2, 105);
            // Marking a favourite while signed out opens the sign-in request popup instead. The
            // hardware back must close it.
            Screen.Tap(Icon(Device.Shown, "ic_favorite_recipe_off.png"));
            Popup<RequestLoginView>();
            AndroidStandIn.AndroidDevice.PressBack();
            Device.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the sign-in request to close");
            Back();

            Screen.SignIn("bob@example.com", "bob123");
            // The first pass turns favourite and blacklist on and expects the add toasts. The
            // second turns them off and expects the remove toasts. The icon file to tap and to
            // find afterwards flips with on.
            foreach (var (on, toasts) in new[] { (true, new[] { Labels.IngredientAddFavoriteSuccess, Labels.IngredientAddBlacklistSuccess }), (false, new[] { Labels.IngredientRemoveFavoriteSuccess, Labels.IngredientRemoveBlacklistSuccess }) })
            {
                OpenIngredient(2, 105);
                var page = Device.Shown;
                Screen.Tap(Icon(page, on ? "ic_favorite_recipe_off.png" : "ic_favorite_recipe_on.png"));
                WaitToast(toasts[0]);
                // Finding the other icon proves the button switched image after the server
                // answered.
                Icon(page, on ? "ic_favorite_recipe_on.png" : "ic_favorite_recipe_off.png");
                Screen.Tap(Icon(page, on ? "ic_blacklisted_ingredient_off.png" : "ic_blacklisted_ingredient_on.png"));
                WaitToast(toasts[1]);
                Icon(page, on ? "ic_blacklisted_ingredient_on.png" : "ic_blacklisted_ingredient_off.png");

                Back();
                var list = Device.WaitFor(() => TabPage.BindingContext as MyIngredientsViewModel, "the ingredients tab");
                // Signed in, the type at index 3 holds only product 105, whose flags must follow
                // on. It must be in the own section (index 0) exactly when it is a favourite.
                Device.WaitFor(() => list.AllTypeIngredients?.Count == 4 && list.AllTypeIngredients[3].Ingredients.SingleOrDefault() is Ingredient rose
                    && rose.IsFavorite == on && rose.IsBlackListed == on && list.AllTypeIngredients[0].Ingredients.Any(i => i.Id == 105) == on, "the lists to show the new state");
            }
        }

        [Fact]
        public void IngredientVariantGoesToTheBasketWithSpinnerToastAndBadgeAndOutOfStockSaysSo()
        {
            Device.Start();
            Screen.SignIn("bob@example.com", "bob123");
            var detail = OpenIngredient(0, 102);
            var page = Device.Shown;
            // Product 102 is out of stock: the message shows and no basket icon is visible.
            Device.WaitFor(() => Tree(page).OfType<Label>().Any(l => l.Text == Labels.IngredientVariantOutOfStockMessage && Screen.Visible(l)), "the out-of-stock message");
            Assert.DoesNotContain(Tree(page).OfType<Image>(), i => (i.Source as FileImageSource)?.File == "ic_add_basket.png" && Screen.Visible(i));

            // Swiping to position 0 shows the first product of the type, whose variant 1011 can be
            // added.
            Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel").Position = 0);
            Device.WaitFor(() => detail.IngredientPosition == 0, "the swipe to the argan oil");
            var before = Device.WaitFor(() => (int?)detail.BadgeCount, "the badge");
            var variant = detail.Ingredients.First().Variants.First(v => v.VariantId == 1011);
            var add = Icon(page, "ic_add_basket.png");
            // The spinner is the one ActivityIndicator under the basket icon's parent.
            var spinner = Device.OnMain(() => Tree(add.Parent).OfType<ActivityIndicator>().Single());
            var spinning = new List<bool>();
            // The spinner is sampled each time AddingIngredientInBasket changes. The values true
            // then false mean it showed while the item was being added and hid once it was done.
            variant.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(IngredientVariant.AddingIngredientInBasket)) spinning.Add(spinner.IsRunning && spinner.IsVisible); };

            Screen.Tap(add);
            WaitToast(Labels.IngredientDetailAddToBasketSuccessMessage);
            Assert.Equal(new[] { true, false }, spinning);
            // One variant added raises the badge by exactly one, both in the view model and on
            // screen.
            Assert.Equal(before + 1, detail.BadgeCount);
            Device.WaitFor(() => Tree(page).OfType<Label>().Any(l => l.Text == (before + 1).ToString() && Screen.Visible(l)), "the badge on screen");
        }

        private static string[][] RecipeNames(MyRecipesViewModel vm) => Device.OnMain(() => vm.AllTypeRecipes.Select(t => t.Recipes.Select(r => r.Name).ToArray()).ToArray());

        /// <summary>
        /// Signed in there are five sections. Every type after the own section must end with the
        /// create-your-own tile. Names are compared sorted and without AddNew tiles, so only real
        /// recipes count.
        /// </summary>
        private static void WaitRecipes(MyRecipesViewModel vm, params string[] names) => Device.WaitFor(() => vm.AllTypeRecipes?.Count == 5
            && vm.AllTypeRecipes.Skip(1).All(t => t.Recipes.LastOrDefault()?.Name == Labels.RecipeCreateYourOwn)
            && vm.AllTypeRecipes.Skip(1).SelectMany(t => t.Recipes).Where(r => r.Mode != RecipeMode.AddNew).Select(r => r.Name).OrderBy(n => n).SequenceEqual(names), "recipes " + string.Join(",", names));

        [Fact]
        public void RecipesTabListsOwnSectionFirstThenTypesEndingWithCreateYourOwnFiltersAndOpensARecipe()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            var vm = ServerDataTests.OpenTab<MyRecipesViewModel>(3);
            WaitRecipes(vm, "Bain d'huile cheveux", "Brume corps", "Sérum éclat");
            Assert.Equal(new[] { -2, 1, 2, 3, 4 }, vm.AllTypeRecipes.Select(t => t.TypeId));
            // The user has no recipe of their own yet, so the own section carries its empty
            // message.
            Assert.Equal(Labels.RecipesOwnEmptyTypeMessage, vm.AllTypeRecipes[0].ErrorMessage);
            // Type index 4 holds nothing but the create-your-own tile.
            Assert.Equal(new[] { Labels.RecipeCreateYourOwn }, RecipeNames(vm)[4]);
            var page = TabPage;

            // Turning off the first switch removes Sérum éclat and keeps the other two recipes.
            Filter<FilterRecipeView>(page, "ic_filter.png", p => Tree(p).OfType<Switch>().First().IsToggled = false);
            WaitRecipes(vm, "Bain d'huile cheveux", "Brume corps");
            Filter<FilterRecipeView>(page, "ic_filter.png", p =>
            {
                var switches = Tree(p).OfType<Switch>().ToList();
                // With the first switch on again and the fifth off, only Brume corps is left.
                switches[0].IsToggled = true;
                switches[4].IsToggled = false;
            });
            WaitRecipes(vm, "Brume corps");

            Device.OnMain(() => vm.DisplayedTypeIndex = 3);
            TapItem(page, item => (item as Recipe)?.Id == 3);
            var detail = Device.WaitFor(() => Device.Shown.BindingContext as RecipeDetailViewModel, "the recipe detail");
            // Recipe 3 is in type 3, and the detail is opened with that type and id.
            Assert.Equal((3, 3), (detail.Parameter.RecipeTypeId, detail.Parameter.SelectedRecipeId));
        }

        [Fact]
        public void SignedInTabsOpenOnTheFirstTypeAndShowTheChosenTypeAgainAfterAnItem()
        {
            Device.Start();
            Screen.SignIn("alice@example.com", "alice123");
            // The tab, the type the user moves to, an item of that type.
            foreach (var (tab, type, id) in new[] { (2, 3, 105), (3, 2, 2) })
            {
                // Both tab view models derive from ViewModelBase<string>, so one call fits the
                // ingredients and the recipes tab.
                var vm = ServerDataTests.OpenTab<ViewModelBase<string>>(tab);
                var page = TabPage;
                var carousel = Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel"));
                // Filled returns the section list only once every type after the own section has
                // items. Until then it returns null, so waits on it keep going.
                System.Collections.IList Filled() => vm switch
                {
                    MyIngredientsViewModel i when i.AllTypeIngredients.Skip(1).All(s => s.Ingredients.Count > 0) => i.AllTypeIngredients,
                    MyRecipesViewModel r when r.AllTypeRecipes.Skip(1).All(s => s.Recipes.Count > 0) => r.AllTypeRecipes,
                    _ => null
                };
                var sections = Device.WaitFor(Filled, "the sections");
                // A signed-in tab opens on position 1, the first type after the own section, not
                // on the own section.
                Device.WaitFor(() => carousel.Position == 1 && carousel.Content?.BindingContext == sections[1], "the first type");

                Device.OnMain(() => carousel.Position = type);
                TapItem(page, item => (item as Ingredient)?.Id == id || (item as Recipe)?.Id == id);
                Device.WaitFor(() => Device.Shown != page, "the item");
                Back();
                // After Back the tab builds a new list. The wait ends when Filled returns a list
                // other than the old one, so the next check sees the reloaded sections.
                sections = Device.WaitFor(() => Filled() is var again && again != sections ? again : null, "the sections again");
                // The carousel must come back to the type the user had chosen before opening the
                // item.
                Device.WaitFor(() => carousel.Position == type && carousel.Content?.BindingContext == sections[type], "the chosen type");
            }
        }

        [Fact]
        public void CreateYourOwnTileShowsTheBundledDefaultImage()
        {
            Device.Start();
            ServerDataTests.OpenTab<MyRecipesViewModel>(3);
            // The image with the bundled default file is bound to the create-your-own recipe.
            Assert.Equal(Labels.RecipeCreateYourOwn, ((Recipe)Icon(TabPage, "img_default.png").BindingContext).Name);
        }

        [Fact]
        public void RecipeDetailSwipesWithinTheTypeKeepsFavouritesOnTheDeviceAndAnUnknownRecipeToastsAndGoesBack()
        {
            Device.Start();
            var vm = ServerDataTests.OpenTab<MyRecipesViewModel>(3);
            // Signed out there are four types, and the first holds two recipes.
            Device.WaitFor(() => vm.AllTypeRecipes?.Count == 4 && vm.AllTypeRecipes[0].Recipes.Count == 2, "the recipes");
            TapItem(TabPage, item => (item as Recipe)?.Id == 1);
            var detail = Device.WaitFor(() => Device.Shown.BindingContext as RecipeDetailViewModel, "the recipe detail");
            Screen.Tap(Icon(Device.Shown, "ic_favorite_recipe_off.png"));
            Popup<RequestLoginView>();
            AndroidStandIn.AndroidDevice.PressBack();
            Device.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the sign-in request to close");
            Back();

            Screen.SignIn("alice@example.com", "alice123");
            // An own recipe of the same type, as the composition wizard stores it.
            Device.Run(() => App.Container.Resolve<ICustomRecipeService>().AddOrUpdateCustomRecipe(new Recipe { Id = -1, TypeId = 1, Name = "Mon sérum", Mode = RecipeMode.Custom, Difficulty = RecipeDifficulty.Facile, PreparationTime = 3 }));
            // Switching to home and back makes the recipes tab load again, now with the own
            // recipe.
            ServerDataTests.OpenTab<HomeViewModel>(0);
            ServerDataTests.OpenTab<MyRecipesViewModel>(3);
            // Signed in there are five sections. Type index 1 now shows three tiles: the own
            // recipe, the server recipe and the create-your-own tile.
            Device.WaitFor(() => vm.AllTypeRecipes.Count == 5 && vm.AllTypeRecipes[1].Recipes.Count == 3, "the own recipe in its type");
            Device.OnMain(() => vm.DisplayedTypeIndex = 1);
            TapItem(TabPage, item => (item as Recipe)?.Id == 1);
            detail = Device.WaitFor(() => Device.Shown.BindingContext as RecipeDetailViewModel, "the recipe detail");
            var page = Device.Shown;
            // The detail's list holds two recipes, without the create tile. The own recipe comes
            // first, so server recipe 1 sits at position 1.
            Device.WaitFor(() => detail.Recipes?.Count == 2 && detail.RecipePosition == 1, "the server recipe after the own one");

            var carousel = Device.OnMain(() => page.FindByName<CarouselViewControl>("carousel"));
            Device.OnMain(() => carousel.Position = 0);
            Device.WaitFor(() => detail.RecipePosition == 0 && (carousel.Content?.BindingContext as Recipe)?.Name == "Mon sérum", "the swipe to the own recipe");
            Device.OnMain(() => carousel.Position = 1);
            Device.WaitFor(() => detail.RecipePosition == 1, "the swipe back");

            Screen.Tap(Icon(page, "ic_favorite_recipe_off.png"));
            WaitToast(Labels.RecipeAddFavoriteSuccess);
            Icon(page, "ic_favorite_recipe_on.png");
            Back();
            // The own section now lists the own recipe and the new favourite, in that order.
            Device.WaitFor(() => vm.AllTypeRecipes?.Count == 5 && vm.AllTypeRecipes[0].Recipes.Select(r => r.Name).SequenceEqual(new[] { "Mon sérum", "Sérum éclat" }), "the own section with the favourite");

            TapItem(TabPage, item => (item as Recipe)?.Id == 1);
            page = Device.WaitFor(() => Device.Shown.BindingContext is RecipeDetailViewModel d && d.RecipePosition == 1 ? Device.Shown : null, "the recipe detail");
            Screen.Tap(Icon(page, "ic_favorite_recipe_on.png"));
            WaitToast(Labels.RecipeRemoveFavoriteSuccess);
            Icon(page, "ic_favorite_recipe_off.png");
            // After removal, the favourite ids the service returns no longer include 1.
            Device.Run(async () => Assert.DoesNotContain(1, await App.Container.Resolve<IFavoriteRecipeService>().GetRelevantsItemIds()));

            // Id 999 is no recipe of type 1, so the detail toasts and leaves.
            Device.Link("evlano://diagnostics-recette?RecipeTypeId=1&SelectedRecipeId=999");
            WaitToast(Labels.RecipeDetailErrorNotFound);
            Device.WaitFor(() => !(Device.Shown.BindingContext is RecipeDetailViewModel d && d.Parameter.SelectedRecipeId == 999), "the way back");
        }

        [Fact]
        public void SearchFindsRecipesAndIngredientsIgnoringAccentsAndCaseFiltersAndOpensAResult()
        {
            Device.Start();
            Screen.Tap(Icon(Device.WaitForPage<HomeView>(), "ic_search_black.png"));
            var search = Device.WaitFor(() => Device.Shown.BindingContext as SearchViewModel, "the search");
            var page = Device.Shown;
            var entry = Device.OnMain(() => Tree(page).OfType<Entry>().Single());
            // Before anything is typed, all three recipes and all five ingredients are listed.
            Device.WaitFor(() => search.RecipeResults?.Count() == 3 && search.IngredientResults?.Count() == 5, "everything before the first letter");

            // The upper-case, unaccented text must still match recipe 1, and only it.
            Device.OnMain(() => entry.Text = "SERUM");
            Device.WaitFor(() => search.RecipeResults?.Select(r => r.Id).SequenceEqual(new[] { 1 }), "the recipe found");
            Device.OnMain(() => entry.Text = "huile");
            Device.WaitFor(() => search.RecipeResults?.Select(r => r.Id).SequenceEqual(new[] { 2 }) == true
                && search.IngredientResults.Select(i => i.Id).OrderBy(i => i).SequenceEqual(new[] { 101, 102, 103, 104 }), "the results for huile");

            Filter<FilterRecipeView>(page, "ic_filter.png", p => Tree(p).OfType<Switch>().ElementAt(1).IsToggled = false);
            // The lambda gives null while any recipe result remains and an empty string once none
            // does. The wait ends only after the switch has emptied the recipe results.
            Device.WaitFor(() => search.RecipeResults.Any() ? null : "", "the recipe filter");

            // The search page's own single switch moves the results to ingredients. Then only one
            // result list and the ingredient filter icon are visible.
            Device.OnMain(() => Tree(page).OfType<Switch>().Single().IsToggled = true);
            Device.WaitFor(() => search.SearchIngredients && Tree(page).OfType<FlowListView>().Count(Screen.Visible) == 1 && Screen.Visible(Icon(page, "ic_filter_ing.png")), "the ingredient results");
            // The first titled picker, the origin, set to France leaves only 103.
            Filter<FilterIngredientView>(page, "ic_filter_ing.png", p => Tree(p).OfType<Picker>().Where(x => x.Title != null).First().SelectedItem = "France");
            Device.WaitFor(() => search.IngredientResults.Select(i => i.Id).SequenceEqual(new[] { 103 }), "the ingredient filter");

            TapItem(page, item => (item as Ingredient)?.Id == 103);
            var detail = Device.WaitFor(() => Device.Shown.BindingContext as IngredientDetailViewModel, "the ingredient detail");
            Assert.Equal((3, 103), (detail.Parameter.IngredientTypeId, detail.Parameter.SelectedIngredientId));

            // The list is kept so the reload on the way back can be told apart from it.
            var shown = search.IngredientResults;
            Back();
            // The results reloaded on the way back are narrowed by the filters still chosen.
            Device.WaitFor(() => search.IngredientResults != shown, "the results reloaded");
            // The recipe filter chosen earlier still applies after the reload, so there are no
            // recipe results.
            Assert.Empty(search.RecipeResults);
            Assert.Equal(new[] { 103 }, search.IngredientResults.Select(i => i.Id));
            // The search goes back to recipes, the recipe filter's second switch is turned on
            // again, and recipe 2 is opened from the list.
            Device.OnMain(() => Tree(Device.Shown).OfType<Switch>().Single().IsToggled = false);
            Filter<FilterRecipeView>(Device.Shown, "ic_filter.png", p => Tree(p).OfType<Switch>().ElementAt(1).IsToggled = true);
            TapItem(Device.Shown, item => (item as Recipe)?.Id == 2);
            var recipe = Device.WaitFor(() => Device.Shown.BindingContext as RecipeDetailViewModel, "the recipe detail");
            Assert.Equal((2, 2), (recipe.Parameter.RecipeTypeId, recipe.Parameter.SelectedRecipeId));
        }

        [Fact]
        public void BasketBadgeShowsOnEveryPageAndFollowsTheUser()
        {
            Device.Start();
            Screen.SignIn("bob@example.com", "bob123");
            // The basket belongs to the server session: it is filled after this sign-in.
            var count = Device.OnMain(() => App.Container.Resolve<IShoppingService>().AddItemInShoppingCart(1051, 1)).Result;
            Assert.True(count > 0);

            // Each tab, and then a detail, must show the same count on a visible badge label.
            foreach (var index in new[] { 2, 3, 4, 0 })
            {
                ServerDataTests.OpenTab<ViewModelBase<string>>(index);
                Device.WaitFor(() => Tree(TabPage).OfType<Label>().FirstOrDefault(l => l.Text == count.ToString() && Screen.Visible(l)), "the badge on tab " + index);
            }
            OpenIngredient(2, 105);
            Device.WaitFor(() => Tree(Device.Shown).OfType<Label>().Any(l => l.Text == count.ToString() && Screen.Visible(l)), "the badge on the detail");

            Device.Run(() => App.Container.Resolve<IUserService>().Disconnect());
            // Signing out must set the open detail's badge count to 0 and remove the label showing
            // the old count.
            Device.WaitFor(() => ((IngredientDetailViewModel)Device.Shown.BindingContext).BadgeCount == 0, "no badge once signed out");
            Assert.DoesNotContain(Tree(Device.Shown).OfType<Label>(), l => l.Text == count.ToString() && Screen.Visible(l));
        }

        [Fact]
        public void APageLeftBeforeItsBadgeCountArrivesNoLongerFollowsTheUser()
        {
            Device.Start();
            Screen.SignIn("bob@example.com", "bob123");
            var count = Device.OnMain(() => App.Container.Resolve<IShoppingService>().AddItemInShoppingCart(1051, 1)).Result;
            var home = Device.WaitForPage<HomeView>();
            var homeVm = (HomeViewModel)home.BindingContext;
            var search = Icon(home, "ic_search_black.png");

            // The search page is opened and left at once, before its badge count has arrived.
            var left = Device.OnMain(() =>
            {
                Screen.Tap(search);
                var vm = (SearchViewModel)Device.Shown.BindingContext;
                vm.NavigateBack.Execute(null);
                return vm;
            });
            // Both counts still arrive, and the home page is shown again.
            Device.WaitFor(() => left.BadgeCount == count && homeVm.BadgeCount == count && Device.Shown == home, "the counts");

            Device.Run(() => App.Container.Resolve<IUserService>().Disconnect());
            Device.WaitFor(() => homeVm.BadgeCount == 0, "no badge on the home page once signed out");
            // After sign-out the home page drops to 0 while the left page keeps the old count, so
            // it no longer follows the user.
            Assert.Equal(count, left.BadgeCount);
        }
    }
}
