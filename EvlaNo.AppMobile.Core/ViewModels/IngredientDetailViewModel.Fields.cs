/*
 * Holds IngredientDetailViewModel's state: eight readonly service references that only a
 * constructor can assign, and mutable values for a title, an ingredient sequence with an int
 * position, an origin certification text and an adding flag.
 */
using System.Collections.Generic;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of IngredientDetailViewModel that its main file uses.
    /// </summary>
    public partial class IngredientDetailViewModel
    {
        /// <summary>
        /// Unset fields start at their C# defaults: false here, zero for the position, null for the
        /// references.
        /// </summary>
        private bool _isAnIngredientBeingAdded;
        private string _title;
        private readonly INavigationService _navigationService;
        private readonly IFavoriteIngredientService _favoriteIngredientService;
        private readonly IBlacklistedIngredientService _blacklistedIngredientService;
        private readonly IUserService _userService;
        private readonly IIngredientService _ingredientService;
        private readonly IIngredientTypeService _ingredientTypeService;
        private readonly ICacheService _cacheService;
        private readonly IShoppingService _shoppingService;
        /// <summary>
        /// Declared as IEnumerable, so whether reading it again repeats work depends on the object
        /// assigned.
        /// </summary>
        private IEnumerable<Ingredient> _ingredients;
        private int _ingredientPosition;
        private string _originCertificationText;
    }
}
