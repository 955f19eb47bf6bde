/*
 * Holds RecipeDetailViewModel's state: nine readonly service references that only a constructor
 * can assign, plus a title, a loading flag, a recipe list with an int position and the recipe
 * currently displayed.
 */
using System.Collections.Generic;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of RecipeDetailViewModel that its main file uses.
    /// </summary>
    public partial class RecipeDetailViewModel
    {
        private string _title;
        private bool _isRecipePreparationLoading;
        private readonly INavigationService _navigationService;
        private readonly ICustomRecipeService _customRecipeService;
        private readonly IFavoriteRecipeService _favoriteRecipeService;
        private readonly IIngredientService _ingredientService;
        private readonly IIngredientTypeService _ingredientTypeService;
        private readonly IPopupService _popupService;
        private readonly IUserService _userService;
        private readonly IRecipeService _recipeService;
        private readonly IRecipeTypeService _recipeTypeService;
        /// <summary>
        /// A List rather than an IEnumerable, so its items can be read by index and its Count needs
        /// no enumeration.
        /// </summary>
        private List<Recipe> _recipes;
        private int _recipePosition;
        private Recipe _displayedRecipe;
    }
}
