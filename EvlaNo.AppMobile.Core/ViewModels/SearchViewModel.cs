/*
 * Drives a search screen that queries ingredient and recipe services for the typed text and
 * exposes filtered results for binding. Setting SearchText or the view appearing calls
 * GetSearchResults, which awaits both services, drops outcomes for a text that is no longer
 * current, refreshes the ingredient filter's origin and certification choices, and publishes both
 * lists narrowed by the current filters. The filter commands open popups with the current filter
 * objects. The popup callbacks store the returned filter and rerun only the matching service
 * search. Tapped items, stored as plain objects, drive navigation to a recipe or ingredient detail
 * view.
 */
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using EvlaNo.AppMobile.Core.Resources;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class SearchViewModel : ViewModelBase<string>
    {
        #region Constructor

        public SearchViewModel(
            ILogProvider logProvider,
            INavigationService navigationService,
            IRecipeService recipeService,
            IIngredientService ingredientService,
            IPopupService popupService)
            : base(logProvider, navigationService)
        {
            _recipeService = recipeService;
            _ingredientService = ingredientService;
            _popupService = popupService;
            // Both filters start non-null so that GetSearchResults can assign lists into the
            // ingredient filter and hand both filters to FilterBy on the first search, before any
            // popup has run.
            _recipeActualFilter = new RecipeFilter();
            _ingredientActualFilter = new IngredientFilter();
        }

        #endregion

        #region Title

        public override string Title => Labels.SearchTitle;

        #endregion

        #region BackArrow

        public override bool IsBackVisible => true;

        #endregion

        #region Search

        /// <summary>
        /// The inherited search control is hidden on this screen; queries come in through
        /// SearchText instead.
        /// </summary>
        public override bool IsSearchVisible => false;

        #endregion

        #region SearchIngredients

        public bool SearchIngredients
        {
            get
            {
                return _searchIngredients;
            }
            set
            {
                // Every assignment is written to the console before SetProperty, even when the
                // value is unchanged.
                Console.WriteLine("BTM : SearchIngredients set : " + value);
                SetProperty(ref _searchIngredients, value);
            }
        }

        #endregion

        #region SearchText

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                // SetProperty stores the new text first, so GetSearchResults can later compare its
                // own argument against it. The search is not awaited, so the setter returns before
                // any results arrive.
                SetProperty(ref _searchText, value);
                // Each change of the text starts a new search. An earlier one that finishes last
                // is dropped, so it cannot overwrite newer results.
                GetSearchResults(value);
            }
        }

        #endregion

        #region IngredientResults

        public IEnumerable<Ingredient> IngredientResults
        {
            get
            {
                return _ingredientResults;
            }
            set
            {
                SetProperty(ref _ingredientResults, value);
            }
        }

        #endregion

        #region RecipeResults

        public IEnumerable<Recipe> RecipeResults
        {
            get
            {
                return _recipeResults;
            }
            set
            {
                SetProperty(ref _recipeResults, value);
            }
        }

        #endregion

        #region LastTappedRecipe

        /// <summary>
        /// Typed as object so any bound selection can be stored here; GoToRecipeDetailView acts
        /// only when it holds a Recipe.
        /// </summary>
        public object LastTappedRecipe
        {
            get 
            {
                return _lastTappedRecipe;
            }
            set
            {
                SetProperty(ref _lastTappedRecipe, value);
            }
        }

        #endregion


        #region LastTappedIngredient

        public object LastTappedIngredient
        {
            get
            {
                return _lastTappedIngredient;
            }
            set
            {
                SetProperty(ref _lastTappedIngredient, value);
            }
        }

        #endregion

        #region RecipeActualFilter

        public RecipeFilter RecipeActualFilter
        {
            get
            {
                return _recipeActualFilter;
            }
            set
            {
                SetProperty(ref _recipeActualFilter, value);
            }
        }

        #endregion

        #region IngredientActualFilter

        public IngredientFilter IngredientActualFilter
        {
            get
            {
                return _ingredientActualFilter;
            }
            set
            {
                SetProperty(ref _ingredientActualFilter, value);
            }
        }

        #endregion

        #region GoToRecipeDetailViewCommand

        public ICommand GoToRecipeDetailViewCommand
        {
            get
            {
                // Each read of this property builds a new Command wrapping GoToRecipeDetailView.
                return new Command(async () => await GoToRecipeDetailView());
            }
        }

        private async Task GoToRecipeDetailView()
        {
            // Any value other than a Recipe, including null, makes the command do nothing.
            if(LastTappedRecipe is Recipe tappedRecipe)
            {
                // The detail view receives only the tapped recipe's Id and TypeId, not the current
                // result list.
                var param = new RecipesListAndSelectedIndex
                {
                    SelectedRecipeId = tappedRecipe.Id,
                    RecipeTypeId = tappedRecipe.TypeId
                };
                await NavigationService.NavigateToInsideParentAsync<RecipeDetailViewModel, RecipesListAndSelectedIndex>(param);
            }
        }

        #endregion

        #region GoToIngredientDetailViewCommand

        public ICommand GoToIngredientDetailViewCommand
        {
            get
            {
                return new Command(async () => await GoToIngredientDetailView());
            }
        }

        private async Task GoToIngredientDetailView()
        {

            // Follows the recipe pattern: a null or non-Ingredient value means no navigation.
            if (LastTappedIngredient is Ingredient tappedIngredient)
            {
                var param = new IngredientsListAndSelectedIndex{ 
                 SelectedIngredientId = tappedIngredient.Id,
                    IngredientTypeId = tappedIngredient.TypeId
                };
                await NavigationService.NavigateToInsideParentAsync<IngredientDetailViewModel, IngredientsListAndSelectedIndex>(param);
            }
        }

        #endregion

        #region ShowRecipePopupFilterCommand

        public ICommand ShowRecipePopupFilterCommand
        {
            get
            {
                return new Command(async () => await ShowRecipePopupFilter());
            }
        }

        private Task ShowRecipePopupFilter()
        {
            // The popup receives the live filter object and RecipeFilterChanged as its callback,
            // which stores the chosen filter and reruns the recipe search.
            return _popupService.ShowPopupFilterRecipe(_recipeActualFilter, RecipeFilterChanged);
        }

        #endregion

        #region ShowIngredientPopupFilterCommand

        public ICommand ShowIngredientPopupFilterCommand
        {
            get
            {
                return new Command(async () => await ShowIngredientPopupFilter());
            }
        }

        private Task ShowIngredientPopupFilter()
        {
            // The filter passed here carries the OriginList and CertificationList built on each
            // search.
            return _popupService.ShowPopupFilterIngredient(_ingredientActualFilter, IngredientFilterChanged);
        }

        #endregion

        #region ViewAppearing

        public override void ViewAppearing()
        {
            base.ViewAppearing();

            // The same search as on a change of the text, narrowed by the current filters.
            GetSearchResults(SearchText);
        }

        /// <summary>
        /// Action should be implemented if a treatment should be done before the navigation
        /// </summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            // Completes at once; this view model does no work before or after navigation.
            await Task.FromResult(0);
        }

        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs on every SearchText change and on each appearance. The service results are narrowed
        /// by the current filters before they are published, so what is shown always reflects both
        /// the text and the chosen filters. Results for a text that is no longer the current one are discarded.
        /// </summary>
        private async void GetSearchResults(string searchText)
        {
            // The two queries run one after the other, and both still complete for a stale text,
            // because the currency check only follows them. For example, typing "to" and then
            // "tom" starts two calls. If the "to" call returns last, its argument "to" differs
            // from _searchText "tom", and it returns before touching any result or filter.
            var ingredients =  await _ingredientService.SearchIngredients(searchText);
            var recipes =  await _recipeService.SearchRecipes(searchText);
            if (searchText != _searchText)
                return;

            // The popup's choices follow the unfiltered ingredients of this search.
            _ingredientActualFilter.OriginList = ingredients.GetOriginList();
            _ingredientActualFilter.CertificationList = ingredients.GetCertificationList();
            // FilterBy applies the current filter, whose OriginList and CertificationList were
            // refreshed just above.
            IngredientResults = ingredients.FilterBy(_ingredientActualFilter);
            RecipeResults = recipes.FilterBy(_recipeActualFilter);
        }


        private async void IngredientFilterChanged(IngredientFilter ingredientFilter){

            // The setter raises change notification. Later searches write their origin and
            // certification lists into this new object, because GetSearchResults reads the same
            // field.
            IngredientActualFilter = ingredientFilter;

            // Only the ingredient search is rerun, using the current _searchText. Recipe results
            // stay as they are, and the origin and certification lists are not rebuilt here.
            var ingredients = await _ingredientService.SearchIngredients(_searchText);
            IngredientResults = ingredients.FilterBy(_ingredientActualFilter);
        }

        private async void RecipeFilterChanged(RecipeFilter recipeFilter){

            RecipeActualFilter = recipeFilter;

            // Mirrors the ingredient callback: only recipes are queried again, then narrowed by
            // the newly chosen filter.
            var recipes = await _recipeService.SearchRecipes(_searchText);
            RecipeResults = recipes.FilterBy(_recipeActualFilter);
        }


        #endregion
    }
}
