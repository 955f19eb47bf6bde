/*
 * Drives a recipe detail screen that pages through the recipes of one recipe type, received as the
 * navigation parameter together with the id of the recipe to open first.
 * InitializeBeforeNavigationAsync loads the list and the title. InitializeAfterNavigationAsync
 * then either selects the requested recipe or shows a not-found toast and goes back. ViewAppearing
 * reloads a custom recipe when the screen shows again. The commands all act on the recipe at
 * RecipePosition: opening its preparation with a copy whose ingredients are resolved through the
 * ingredient services, toggling its favorite flag, or editing or deleting it when it is custom.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Helpers;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class RecipeDetailViewModel : ViewModelBase<RecipesListAndSelectedIndex>
    {
        /// <summary>
        /// Stores the services. The title starts as the my-recipes label and is replaced by the
        /// recipe type name once a parameter has been loaded.
        /// </summary>
        public RecipeDetailViewModel(ILogProvider logProvider,
                                     INavigationService navigationService,
                                     ICustomRecipeService customRecipeService,
                                     IFavoriteRecipeService favoriteRecipeService,
                                     IIngredientService ingredientService,
                                     IIngredientTypeService ingredientTypeService,
                                     IPopupService popupService,
                                     IUserService userService,
                                     IRecipeService recipeService,
                                     IRecipeTypeService recipeTypeService)
                                     : base(logProvider, navigationService)
        {
            _title = Labels.MyRecipesTitle;

            _isRecipePreparationLoading = false;

            // RecipeNotFound navigates through this field, while the other methods use the base
            // class NavigationService property.
            _navigationService = navigationService;
            _customRecipeService = customRecipeService;
            _favoriteRecipeService = favoriteRecipeService;
            _ingredientService = ingredientService;
            _ingredientTypeService = ingredientTypeService;
            _popupService = popupService;
            _userService = userService;
            _recipeService = recipeService;
            _recipeTypeService = recipeTypeService;
        }

        /// <summary>
        /// _title is assigned directly elsewhere, not through SetProperty, so replacing it raises
        /// no change notification for Title.
        /// </summary>
        public override string Title => _title;

        public override bool IsBackVisible => true;

        /// <summary>
        /// Callers replace the whole list rather than changing it in place, which is what lets the
        /// setter notify the view.
        /// </summary>
        public List<Recipe> Recipes
        {
            get => _recipes;
            set => SetProperty(ref _recipes, value);
        }

        public int RecipePosition
        {
            get => _recipePosition;
            // _displayedRecipe is updated before the position is stored and notified, so it
            // already matches when bindings react. With a null or empty list, the position is
            // still stored but _displayedRecipe keeps its previous value. A non-empty list needs
            // an index from 0 to Count - 1, because the List indexer throws outside that range.
            set
            {
                if (Recipes?.Any() == true)
                {
                    _displayedRecipe = Recipes[value];
                }

                SetProperty(ref _recipePosition, value);
            }
        }

        public bool IsRecipePreparationLoading
        {
            get => _isRecipePreparationLoading;
            set => SetProperty(ref _isRecipePreparationLoading, value);
        }

        #region #### Go Recipe Preparations Command ####

        /// <summary>
        /// Each read of this property builds a new Command; the same pattern is used by the other
        /// command properties.
        /// </summary>
        public ICommand GoToRecipePreparationCommand => new Command(async () => await GoToRecipePreparation());

        private async Task GoToRecipePreparation()
        {
            if (Recipes != null &&
                RecipePosition < Recipes.Count)
            {
                // The loading flag is cleared when navigation returns, and also when the resolve
                // step or navigation throws.
                IsRecipePreparationLoading = true;
                try
                {
                    // Ingredient names are resolved into a copy of the recipe (a JSON round trip, as the
                    // cache stores recipes), so the preparation receives a filled-in instance and its
                    // scaled quantities and flagged steps leave the detail's recipe as shown.
                    Recipe recipe = await CalculateDisplayedIngredientAsync(JsonConvert.DeserializeObject<Recipe>(JsonConvert.SerializeObject(Recipes[RecipePosition])));

                    // The awaited navigation keeps IsRecipePreparationLoading true until
                    // NavigateToInsideParentAsync completes.
                    await NavigationService.NavigateToInsideParentAsync<RecipePreparationViewModel, Recipe>(recipe);
                }
                finally
                {
                    IsRecipePreparationLoading = false;
                }
            }
        }

        #endregion #### Go Recipe Preparations Command ####

        #region #### Add to favorite Command ####

        public ICommand AddToFavoritesCommand => new Command(async () => await AddToFavorites());

        private async Task AddToFavorites()
        {
            // The whole action depends on this call returning true. On false, nothing is changed
            // and no toast is shown.
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                // isSuccess first holds the precondition and then the service result. A missing
                // recipe and a failed service call therefore both end in the same error branch.
                bool isSuccess = Recipes != null &&
                             RecipePosition < Recipes.Count &&
                             Recipes[RecipePosition] != null;

                if (isSuccess)
                    isSuccess = await _favoriteRecipeService.AddItemToRelevants(Recipes[RecipePosition].Id);

                if (isSuccess)
                {
                    DependencyService.Get<IToastNotification>(DependencyFetchTarget.GlobalInstance).ShortAlert(Labels.RecipeAddFavoriteSuccess);
                    // The local flag is set so the view shows the new state without reloading the
                    // recipe.
                    Recipes[RecipePosition].IsFavorite = true;
                }
                else
                {
                    DependencyService.Get<IToastNotification>(DependencyFetchTarget.GlobalInstance).ShortAlert(Labels.RecipeAddFavoriteError);
                    // When Recipes or the current item is missing there is nothing to reset.
                    if (Recipes?.ElementAtOrDefault(RecipePosition) != null)
                        Recipes[RecipePosition].IsFavorite = false;
                }
            }
        }

        #endregion #### Add to favorite Command ####

        #region #### Remove from favorite Command ####

        public ICommand RemoveFromFavoriteCommand => new Command(async () => await RemoveFromFavorite());

        private async Task RemoveFromFavorite()
        {
            // Unlike AddToFavorites, no connection check comes before this. The same
            // precondition-then-result pattern feeds a single error branch.
            bool isSuccess = Recipes != null &&
                             RecipePosition < Recipes.Count &&
                             Recipes[RecipePosition] != null;

            if (isSuccess)
                isSuccess = await _favoriteRecipeService.RemoveItemFromRelevants(Recipes[RecipePosition].Id);

            if (isSuccess)
            {
                DependencyService.Get<IToastNotification>(DependencyFetchTarget.GlobalInstance).ShortAlert(Labels.RecipeRemoveFavoriteSuccess);
                Recipes[RecipePosition].IsFavorite = false;
            }
            else
            {
                DependencyService.Get<IToastNotification>(DependencyFetchTarget.GlobalInstance).ShortAlert(Labels.RecipeRemoveFavoriteError);
                // On failure the recipe is marked as a favorite again, on the assumption that the
                // remove did not take effect; a missing list or item has nothing to mark.
                if (Recipes?.ElementAtOrDefault(RecipePosition) != null)
                    Recipes[RecipePosition].IsFavorite = true;
            }
        }

        #endregion #### Remove from favorite Command ####

        #region #### Delete Custom Recipe Command ####

        public ICommand DeleteCustomRecipeCommand => new Command(async () => await DeleteCustomRecipe());

        private async Task DeleteCustomRecipe()
        {
            // The Acr.UserDialogs confirmation returns false on cancel, and then nothing is
            // deleted and no navigation happens.
            bool mustDelete =
                await Acr.UserDialogs.UserDialogs.Instance.ConfirmAsync(new Acr.UserDialogs.ConfirmConfig()
                {
                    Title = Labels.RecipeDetailDeleteRecipeConfirmDialogTitle,
                    Message = Labels.RecipeDetailDeleteRecipeConfirmDialogMessage,
                    OkText = Labels.RecipeDetailDeleteRecipeConfirmDialogOKText,
                    CancelText = Labels.RecipeDetailDeleteRecipeConfirmDialogCancelText,
                });

            if (mustDelete)
            {
                if (Recipes != null &&
                    RecipePosition < Recipes.Count)
                {
                    var recipe = Recipes[RecipePosition];
                    // Only recipes in Custom mode are deleted through the custom recipe service.
                    // Other modes are not deleted.
                    if (recipe?.Mode == RecipeMode.Custom)
                    {
                        await _customRecipeService.DeleteCustomRecipe(recipe.Id);
                    }
                }

                // This runs whenever the user confirmed, even if nothing was deleted because the
                // recipe was not custom or the position was outside the list.
                await NavigationService.GoBackAsync(this);
            }
        }

        #endregion #### Delete Custom Recipe Command ####
        
        #region #### Edit Custom Recipe Command ####

        public ICommand EditCustomRecipeCommand => new Command(async () => await EditCustomRecipe());

        private async Task EditCustomRecipe()
        {
            if (Recipes != null &&
                RecipePosition < Recipes.Count)
            {
                var recipe = Recipes[RecipePosition];
                if (recipe?.Mode == RecipeMode.Custom)
                {
                    // The list's own instance is passed here, not a copy as for preparation. The
                    // edited version is fetched again in ViewAppearing on return.
                    await NavigationService.NavigateToInsideParentAsync<RecipeCompositionViewModel, Recipe>(recipe);
                }
            }
        }

        #endregion #### Edit Custom Recipe Command ####
        
        #region #### Navigation ####

        public override async Task InitializeBeforeNavigationAsync()
        {
            // Without a parameter, Recipes stays null and InitializeAfterNavigationAsync then
            // reports the recipe as not found.
            if (Parameter != null)
            {
                var recipes = await _recipeService.GetRecipesByType(Parameter.RecipeTypeId, true);
                // Entries in AddNew mode are dropped, so positions count real recipes only. For
                // example, [AddNew, A, B] becomes [A, B], and B is at position 1.
                Recipes = recipes.Where(x => x.Mode != RecipeMode.AddNew).ToList();
                _title = await _recipeTypeService.GetRecipeTypeName(Parameter.RecipeTypeId);
            }
        }

        public override async Task InitializeAfterNavigationAsync()
        {
            if (Recipes?.Any() == true)
            {
                // FindIndex returns the first recipe whose Id matches, or -1 when none does. For
                // example, with ids [4, 9, 12] and a selected id of 9, it returns 1.
                int recipeIndex = Recipes.ToList().FindIndex(x => x.Id == Parameter.SelectedRecipeId);

                if (recipeIndex < 0)
                {
                    await RecipeNotFound();
                }
                else
                {
                    // Going through the property also sets _displayedRecipe to the found recipe.
                    RecipePosition = recipeIndex;
                }
            }
            else
            {
                await RecipeNotFound();
            }
        }

        /// <summary>
        /// Being async void, this is not awaited by its caller, so the custom recipe reload can
        /// finish after the view has already appeared.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            // This looks up the index of the recipe the screen first opened on, not the one being
            // shown. The custom recipe is reloaded only while the user is still on that first
            // recipe, which is the case after returning from the edit screen. Without a parameter
            // no recipes are loaded, and no index is found.
            int recipeIndex = Recipes?.ToList().FindIndex(x => x.Id == Parameter.SelectedRecipeId) ?? -1;

            // _displayedRecipe is the recipe the position setter last picked, and it is null
            // before any selection.
            if (_displayedRecipe?.Mode == RecipeMode.Custom &&
                RecipePosition == recipeIndex)
            {
                Recipe customRecipe = await _customRecipeService.GetCustomRecipe(_displayedRecipe.Id);
                // A new list is built and assigned, so the Recipes setter receives a different
                // reference from the current one. Replacing an element of the existing list would
                // go through no setter.
                var newList = new List<Recipe>(Recipes);
                newList[RecipePosition] = customRecipe;
                Recipes = newList;
            }
        }

        #endregion #### Navigation ####

        /// <summary>
        /// Fills in display names and option lists on the given recipe in place and returns the
        /// same instance. A null recipe or a null Ingredients list is returned unchanged, and null
        /// entries or entries without a RecipeIngredient are skipped. An unknown type throws, which
        /// reaches GoToRecipePreparation, where the finally block still clears the loading flag.
        /// </summary>
        private async Task<Recipe> CalculateDisplayedIngredientAsync(Recipe recipe)
        {
            if (recipe?.Ingredients != null)
            {
                foreach (RecipeIngredientQuantity ridq in recipe.Ingredients)
                {
                    if (ridq != null)
                    {
                        RecipeIngredient ri = ridq.RecipeIngredient;

                        if (ri != null)
                        {
                            string displayedIngredient = null;

                            switch (ri.Type)
                            {
                                // A choice by type shows the type's name and offers every
                                // ingredient of that type.
                                case RecipeIngredient.RecipeIngredientType.ChoiceByType:
                                    int typeId = ((RecipeIngredientChoiceByType)ri).TypeId;
                                    displayedIngredient = await _ingredientTypeService.GetIngredientTypeName(typeId);
                                    ((RecipeIngredientChoiceByType)ri).IngredientsList = await _ingredientService.GetIngredientsByType(typeId);
                                    break;

                                // An imposed ingredient makes two lookups by the same id: one for
                                // its name and one for the full ingredient object.
                                case RecipeIngredient.RecipeIngredientType.Imposed:
                                    displayedIngredient = await _ingredientService.GetIngredientNameById(((RecipeIngredientImposed)ri).IngredientId);
                                    RecipeIngredientImposed rii = (RecipeIngredientImposed)ri;
                                    rii.Ingredient = await _ingredientService.GetIngredientById(rii.IngredientId);
                                    break;

                                // An external ingredient carries its own name, so no service call
                                // is made.
                                case RecipeIngredient.RecipeIngredientType.External:
                                    displayedIngredient = ((RecipeIngredientExternal)ri).IngredientName;
                                    break;

                                // A free choice shows a fixed title. Its options are all
                                // ingredients whose Id is in IngredientIds, kept in
                                // GetAllIngredients order. For example, ids {3, 7} keep only
                                // ingredients 3 and 7. When IngredientIds is null, IngredientsList
                                // is left as it was.
                                case RecipeIngredient.RecipeIngredientType.Choice:
                                    displayedIngredient = Labels.RecipeDetailIngredientChoiceTitle;

                                    RecipeIngredientChoice ric = (RecipeIngredientChoice)ri;
                                    if (ric.IngredientIds != null)
                                    {
                                        var allIngredients = await _ingredientService.GetAllIngredients();
                                        ric.IngredientsList = allIngredients.Where(ing => ric.IngredientIds.Contains(ing.Id)).ToList();
                                    }
                                    break;

                                default:
                                    throw new System.Exception($"RecipeIngredientType {ri.Type} unknown");
                            }

                            // For every known type this overwrites DisplayedIngredient, with null
                            // if a lookup returned null.
                            ri.DisplayedIngredient = displayedIngredient;
                        }
                    }
                }
            }

            return recipe;
        }

        #region #### Error management ####

        /// <summary>
        /// Shared by the empty-list case and the id-not-found case: a long toast is shown, then the
        /// screen navigates back.
        /// </summary>
        private async Task RecipeNotFound()
        {
            DependencyService.Get<IToastNotification>(DependencyFetchTarget.GlobalInstance).LongAlert(Labels.RecipeDetailErrorNotFound);

            await _navigationService.GoBackAsync(null);
        }

        #endregion #### Error management ####
    }
}
