using System;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using AndroidStandIn;
using Dorbetor.Prileno.Framework.Xamarin.Extensions;
using Dorbetor.Prileno.Framework.Xamarin.Services;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using EvlaNo.AppMobile.Core;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Views;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using Xamarin.Forms;
using Xunit;

namespace EvlaNo.Tests
{
    public class AppStartTests
    {
        [Fact]
        public void LauncherStartsHomeTabsInOrderWithHomeViewModelAttached()
        {
            Device.Start();

            // MainPage is cast to NavigationPage, and its root must be the HomeTabbedView. Each
            // tab child is itself a NavigationPage whose RootPage is the tab's first screen.
            var tabs = Device.WaitFor(() => ((NavigationPage)Application.Current.MainPage).RootPage as HomeTabbedView, "the home tabs");
            var roots = Device.OnMain(() => tabs.Children.Select(c => ((NavigationPage)c).RootPage).ToList());
            // The order matters beyond this test: other tests open tabs by index, such as 2 for
            // ingredients, 3 for recipes and 4 for settings.
            Assert.Equal(new[] { typeof(HomeView), typeof(MyDiagnosticsView), typeof(MyIngredientsView), typeof(MyRecipesView), typeof(MySettingsView) }, roots.Select(p => p.GetType()));
            Device.WaitFor(() => roots[0].BindingContext as HomeViewModel, "the home view model");
        }

        [Fact]
        public void EveryPageOpensWithItsViewModelAndResources()
        {
            Device.Start();
            Device.WaitForPage<HomeView>();
            var manager = App.Container.Resolve<IViewModelManager>();
            // A view model type is tried only if its name ends in ViewModel and the manager maps
            // it to a page type. The cast assumes the resolved IViewModelManager is the concrete
            // ViewModelManager.
            var viewModels = typeof(App).Assembly.GetTypes().Where(t => t.Name.EndsWith("ViewModel") && ((ViewModelManager)manager).GetPageTypeForViewModel(t) != null);
            foreach (var viewModelType in viewModels)
            {
                Page page = null;
                Device.Run(async () =>
                {
                    page = manager.CreatePage(viewModelType);
                    // The view model's navigation parameter type is the first generic argument of
                    // its base class. With none, the plain association is used. A string parameter
                    // gets "", and any other type gets Activator.CreateInstance, which needs a
                    // public parameterless constructor.
                    var parameterType = viewModelType.BaseType.GetGenericArguments().FirstOrDefault();
                    if (parameterType == null)
                        await manager.CreateAndAssociateToView((IView)page, App.Container);
                    else
                        await manager.CreateAndAssociateToViewWithParameter((IView)page, App.Container, parameterType == typeof(string) ? "" : Activator.CreateInstance(parameterType));
                });
                // Assert.IsType demands exactly viewModelType, so a page bound to a derived or
                // different view model fails here.
                Assert.IsType(viewModelType, Device.OnMain(() => page.BindingContext));
            }

            // Popups are not built through the manager, so each one is constructed directly on the
            // main thread. The basket popup gets a recipe whose Ingredients collection is empty
            // but not null.
            var popups = Device.OnMain(() => new ContentPage[]
            {
                new AddRecipeIngredientsCartView(new Recipe { Ingredients = new ObservableCollection<RecipeIngredientQuantity>() }, null), new DetailsPreparationView(), new FilterIngredientView(),
                new FilterRecipeView(), new RequestLoginView(), new WebPopupView(Device.BaseUri), new WebPopupViewFullScreen(Device.BaseUri)
            });
            Assert.All(popups, p => Assert.NotNull(Device.OnMain(() => p.Content)));
        }

        [Fact]
        public void LinkAtColdStartAndWhileRunningOpensTheDetailItNames()
        {
            // At cold start the link is handed over with Start. In the middle of the run it goes
            // through Device.Link, so both ways into the routing are covered.
            Device.Start("evlano://diagnostics-recette?RecipeTypeId=2&SelectedRecipeId=2");
            var recipe = Device.WaitFor(() => (Device.Shown.BindingContext as RecipeDetailViewModel)?.Parameter, "the recipe detail");
            Assert.Equal((2, 2), (recipe.RecipeTypeId, recipe.SelectedRecipeId));

            Device.Link("evlano://diagnostics-ingredient?IngredientTypeId=2&SelectedIngredientId=101");
            var ingredient = Device.WaitFor(() => (Device.Shown.BindingContext as IngredientDetailViewModel)?.Parameter, "the ingredient detail");
            Assert.Equal((2, 101), (ingredient.IngredientTypeId, ingredient.SelectedIngredientId));
        }

        [Fact]
        public void LinkMatchingNoRouteLeavesTheAppRunning()
        {
            // The crash count is read before Start, so only crashes raised during this test can
            // change it.
            var crashes = AndroidDevice.Crashes.Count;
            Device.Start("evlano://recette?id=1");
            Device.WaitForPage<HomeView>();

            // Both links name no route: one has an empty path, the other a host no route uses. The
            // app must still show HomeView afterwards.
            Device.Link("evlano://");
            Device.Link("evlano://recette?id=1");
            Assert.IsType<HomeView>(Device.Shown);
            Assert.Equal(crashes, AndroidDevice.Crashes.Count);
        }
    }
}
