/*
 * Holds SearchViewModel's state: three readonly services, separate filters and result sequences
 * for recipes and ingredients, the search text, a bool choosing ingredients, and the last tapped
 * item of each list.
 */
using System.Collections.Generic;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of SearchViewModel that its main file uses.
    /// </summary>
    public partial class SearchViewModel
    {
        private readonly IRecipeService _recipeService;
        private readonly IIngredientService _ingredientService;
        private readonly IPopupService _popupService;
        private RecipeFilter _recipeActualFilter;
        private IngredientFilter _ingredientActualFilter;
        private bool _searchIngredients;
        private string _searchText;
        private IEnumerable<Ingredient> _ingredientResults;
        private IEnumerable<Recipe> _recipeResults;
        /// <summary>
        /// Typed object, so any tapped item can be stored, and == against it compares references.
        /// </summary>
        private object _lastTappedRecipe;
        private object _lastTappedIngredient;
    }
}
