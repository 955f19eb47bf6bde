/*
 * Backs a detail screen for the ingredients of one ingredient type, where a connected user can
 * favorite, blacklist or add a variant of the selected ingredient to the shopping cart. Before
 * navigation it loads the type's ingredients and name from Parameter. After navigation it finds
 * the selected ingredient, sets IngredientPosition and builds the origin and certification text,
 * or shows a toast and goes back when it can't. Every action first passes the user-connection
 * check and CheckIngredient, then works on the element at IngredientPosition. Favorite and
 * blacklist changes go through a toggle service, update the local flag and drop cached product
 * lists so they reload with the new state.
 */
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public partial class IngredientDetailViewModel : ViewModelBase<IngredientsListAndSelectedIndex>
    {
        /// <summary>
        /// Only stores the injected services and loads nothing, so Ingredients stays null until
        /// InitializeBeforeNavigationAsync runs with a Parameter.
        /// </summary>
        public IngredientDetailViewModel(ILogProvider logProvider, INavigationService navigationService, IFavoriteIngredientService favoriteIngredientService,
                                         IBlacklistedIngredientService blacklistedIngredientService, IUserService userService, IIngredientService ingredientService,
                                         IIngredientTypeService ingredientTypeService, ICacheService cacheService, IShoppingService shoppingService)
            : base(logProvider, navigationService)
        {
            _isAnIngredientBeingAdded = false;
            // Placeholder title, replaced by the ingredient type's name in
            // InitializeBeforeNavigationAsync.
            _title = Labels.MyIngredientsTitle;
            _navigationService = navigationService;
            _favoriteIngredientService = favoriteIngredientService;
            _blacklistedIngredientService = blacklistedIngredientService;
            _userService = userService;
            _ingredientService = ingredientService;
            _ingredientTypeService = ingredientTypeService;
            _cacheService = cacheService;
            _shoppingService = shoppingService;
        }

        public override string Title => _title;

        public override bool IsBackVisible => true;

        public IEnumerable<Ingredient> Ingredients
        {
            get { return _ingredients; }
            set { SetProperty(ref _ingredients, value); }
        }

        /// <summary>
        /// Index into Ingredients of the ingredient on show. Every action reads
        /// Ingredients.ElementAt at this index, which is why CheckIngredient tests it against the
        /// count first.
        /// </summary>
        public int IngredientPosition
        {
            get { return _ingredientPosition; }
            set { SetProperty(ref _ingredientPosition, value); }
        }

        /// <summary>
        /// Filled by InitializeAfterNavigationAsync. It is an empty string when both origin and
        /// certification are blank.
        /// </summary>
        public string OriginCertificationText
        {
            get { return _originCertificationText; }
            set { SetProperty(ref _originCertificationText, value); }
        }

        /// <summary>
        /// A new Command is built on each read. The Command does not await the async lambda, so a
        /// second tap can start while the first is still running.
        /// </summary>
        public ICommand AddToFavoritesCommand
        {
            get
            {
                return new Command(async () => await AddToFavorites());

            }
        }

        /// <summary>
        /// Toggles the favorite state on the server and treats a true result as "now a favorite".
        /// Only then are the local IsFavorite flag and the cached product lists updated, because
        /// those lists carry the favorite icon.
        /// </summary>
        private async Task AddToFavorites()
        {
            // Continues only when the user service returns true. Otherwise nothing in this method
            // changes.
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                if (CheckIngredient())
                {
                    var ingredientId = Ingredients.ElementAt(IngredientPosition).Id;
                    // A toggle, not a set: calling it on an ingredient that is already a favorite
                    // returns false, which this method reports as an error.
                    var result = await _favoriteIngredientService.ToggleRelevantState(ingredientId);
                    if (result == true)
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientAddFavoriteSuccess);
                        Ingredients.ElementAt(IngredientPosition).IsFavorite = true;
                        // Clear Cache to actualize new list of products with new favorite icon
                        if (Parameter != null)
                        {
                            // The {0} placeholder is left in the string for string.Format to fill
                            // with the stored language. For example, type 7 and language "en" give
                            // a key ending in /api/en/http/products/cat/7.
                            var url = Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products/cat/" + Parameter.IngredientTypeId;
                            // Reading Application.Current.Properties with the indexer throws if no
                            // "Language" entry has been stored.
                            var keyToInvalidate = string.Format(url, Application.Current.Properties["Language"]);
                            await _cacheService.Delete(keyToInvalidate, CacheMode.InMemory);
                        }
                        // Clear useless cache (because api doesn't return QueryResult Pagination so need to flush all) 
                        await _cacheService.Delete(string.Format(Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products", Application.Current.Properties["Language"]), CacheMode.InMemory);
                    }
                    else
                    {
                        // Any result other than true is shown as an error, and the local flag is
                        // set to not-favorite.
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientAddFavoriteError);
                        Ingredients.ElementAt(IngredientPosition).IsFavorite = false;
                    }
                }
            }
        }

        public ICommand RemoveFromFavoriteCommand
        {
            get
            {
                return new Command(async () => await RemoveFromFavorite());

            }
        }

        /// <summary>
        /// Mirror of AddToFavorites. The same toggle call must now return false, meaning the
        /// ingredient is no longer a favorite.
        /// </summary>
        private async Task RemoveFromFavorite()
        {
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                if (CheckIngredient())
                {
                    var ingredientId = Ingredients.ElementAt(IngredientPosition).Id;
                    var result = await _favoriteIngredientService.ToggleRelevantState(ingredientId);
                    if (result == false)
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientRemoveFavoriteSuccess);
                        Ingredients.ElementAt(IngredientPosition).IsFavorite = false;
                        if (Parameter != null)
                        {
                            var url = Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products/cat/" + Parameter.IngredientTypeId;
                            var keyToInvalidate = string.Format(url, Application.Current.Properties["Language"]);
                            await _cacheService.Delete(keyToInvalidate, CacheMode.InMemory);
                        }
                        // Clear useless cache (because api doesn't return QueryResult Pagination so need to flush all) 
                        await _cacheService.Delete(string.Format(Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products", Application.Current.Properties["Language"]), CacheMode.InMemory);
                    }
                    else
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientRemoveFavoriteError);
                        // On any other result, the local flag goes back to favorite.
                        Ingredients.ElementAt(IngredientPosition).IsFavorite = true;
                    }
                }
            }
        }

        public ICommand AddToBlacklistedsCommand
        {
            get
            {
                return new Command(async () => await AddToBlacklisteds());

            }
        }

        /// <summary>
        /// Same flow as AddToFavorites, but it uses the blacklist toggle service and the
        /// IsBlackListed flag. Both cache entries are cleared on success.
        /// </summary>
        private async Task AddToBlacklisteds()
        {
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                if (CheckIngredient())
                {
                    var ingredientId = Ingredients.ElementAt(IngredientPosition).Id;
                    var result = await _blacklistedIngredientService.ToggleRelevantState(ingredientId);
                    // True means the ingredient is now blacklisted.
                    if (result == true)
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientAddBlacklistSuccess);
                        Ingredients.ElementAt(IngredientPosition).IsBlackListed = true;
                        if (Parameter != null)
                        {
                            var url = Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products/cat/" + Parameter.IngredientTypeId;
                            var keyToInvalidate = string.Format(url, Application.Current.Properties["Language"]);
                            await _cacheService.Delete(keyToInvalidate, CacheMode.InMemory);
                        }
                        // Clear useless cache (because api doesn't return QueryResult Pagination so need to flush all) 
                        await _cacheService.Delete(string.Format(Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products", Application.Current.Properties["Language"]), CacheMode.InMemory);
                    }
                    else
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientAddBlacklistError);
                        Ingredients.ElementAt(IngredientPosition).IsBlackListed = false;
                    }
                }
            }
        }

        public ICommand RemoveFromBlacklistedCommand
        {
            get
            {
                return new Command(async () => await RemoveFromBlacklisted());

            }
        }

        /// <summary>
        /// Mirror of AddToBlacklisteds. A false result from the toggle means the ingredient left
        /// the blacklist.
        /// </summary>
        private async Task RemoveFromBlacklisted()
        {
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                if (CheckIngredient())
                {
                    var ingredientId = Ingredients.ElementAt(IngredientPosition).Id;
                    var result = await _blacklistedIngredientService.ToggleRelevantState(ingredientId);
                    if (result == false)
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientRemoveBlacklistSuccess);
                        Ingredients.ElementAt(IngredientPosition).IsBlackListed = false;
                        if (Parameter != null)
                        {
                            var url = Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products/cat/" + Parameter.IngredientTypeId;
                            var keyToInvalidate = string.Format(url, Application.Current.Properties["Language"]);
                            await _cacheService.Delete(keyToInvalidate, CacheMode.InMemory);
                        }
                        // Clear useless cache (because api doesn't return QueryResult Pagination so need to flush all) 
                        await _cacheService.Delete(string.Format(Configuration.Consts.CONST_API_BASE_URI + "/api/{0}/http/products", Application.Current.Properties["Language"]), CacheMode.InMemory);
                    }
                    else
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientRemoveBlacklistError);
                        // On any other result, the local flag goes back to blacklisted.
                        Ingredients.ElementAt(IngredientPosition).IsBlackListed = true;
                    }
                }
            }
        }

        public ICommand AddToBasketCommand
        {
            // The view passes the chosen variant id as the command parameter.
            get { return new Command<int>(async (variantId) => await AddToBasket(variantId)); }
        }

        /// <summary>
        /// Adds one unit of the given variant to the cart. Success is judged by the cart count
        /// growing.
        /// </summary>
        private async Task AddToBasket(int variantId)
        {
            if (await _userService.RequestPopupIfUserNotConnected())
            {
                // _isAnIngredientBeingAdded blocks a second add while one is still waiting on the
                // shopping service. A tap during that time is dropped, not queued.
                if (CheckIngredient() && !_isAnIngredientBeingAdded)
                {
                    _isAnIngredientBeingAdded = true;
                    try
                    {
                        var currentIngredient = Ingredients.ElementAt(IngredientPosition);

                        // When Variants is null, the comparison is false, so an ingredient without
                        // variants adds nothing.
                        if (currentIngredient.Variants?.Count > 0)
                        {
                            // First throws if no variant has this id. The finally block still
                            // clears the busy flag.
                            var currentVariant = currentIngredient.Variants.First(x => x.VariantId == variantId);

                            // Marks the variant as busy while the two cart calls run.
                            currentVariant.AddingIngredientInBasket = true;

                            // The count is read before adding so growth can be measured.
                            var oldBasketCount = await _shoppingService.GetShoppingCartItemCount();
                            var newBasketCount = await _shoppingService.AddItemInShoppingCart(variantId, 1);
                            // Example: an old count of 3 and a new count of 4 set the badge to 4
                            // and show the success toast. A result of 0 or 3 shows the error toast
                            // and leaves BadgeCount unchanged.
                            if (newBasketCount > 0 && newBasketCount > oldBasketCount)
                            {
                                BadgeCount = newBasketCount;
                                DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientDetailAddToBasketSuccessMessage);
                            }
                            else
                            {
                                DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientDetailAddToBasketErrorMessage);
                            }

                            currentVariant.AddingIngredientInBasket = false;
                        }
                    }
                    finally
                    {
                        // Reset on every path, an ingredient without variants or a failed call
                        // included, so later adds on this screen still run.
                        _isAnIngredientBeingAdded = false;
                    }
                }
            }
        }

        /// <summary>
        /// Loads data only when a Parameter is present. Otherwise Ingredients and the placeholder
        /// title stay as they were.
        /// </summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            if (Parameter != null)
            {
                Ingredients = await _ingredientService.GetIngredientsByType(Parameter.IngredientTypeId);
                _title = await _ingredientTypeService.GetIngredientTypeName(Parameter.IngredientTypeId);
            }
        }


        /// <summary>
        /// Relies on Ingredients having been filled before navigation. A null or empty list is
        /// treated like a missing ingredient.
        /// </summary>
        public override async Task InitializeAfterNavigationAsync()
        {
            if (Ingredients?.Any() == true)
            {
                // FindIndex returns -1 when no ingredient has the selected id.
                var ingredientIndex = Ingredients.ToList().FindIndex(x => x.Id == Parameter.SelectedIngredientId);
                if (ingredientIndex < 0)
                {
                    await IngredientNotFound();
                }
                else
                {
                    IngredientPosition = ingredientIndex;

                    var currentIngredient = Ingredients.ElementAt(ingredientIndex);
                    // Each part is added only when its value isn't blank, and Trim removes the
                    // padding at the edges. With origin "X" and certification "Y", the result is
                    // the origin label, ": X", four spaces, the certification label and ": Y".
                    // With only a certification, only its part remains.
                    OriginCertificationText = (
                        (!string.IsNullOrWhiteSpace(currentIngredient.Origin) ? $"{Labels.IngredientDetailOrigin}: " + currentIngredient.Origin + "  " : "") + "  " +
                        (!string.IsNullOrWhiteSpace(currentIngredient.Certification) ? $"{Labels.IngredientDetailCertification}: " + currentIngredient.Certification + "   " : "")
                    ).Trim();
                }

            }
            else
            {
                await IngredientNotFound();
            }
        }

        /// <summary>
        /// Guards every action against a missing list, an empty list, a position past the end and a
        /// null element. Count() walks the whole sequence each time this is called.
        /// </summary>
        private bool CheckIngredient()
        {
            return Ingredients != null && Ingredients.Any() && IngredientPosition < Ingredients.Count() && Ingredients.ElementAt(IngredientPosition) != null;
        }

        /// <summary>
        /// Shows the not-found toast, then leaves the screen through the navigation service.
        /// </summary>
        private async Task IngredientNotFound()
        {
            DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientDetailErrorNotFound);
            await _navigationService.GoBackAsync();
        }
    }
}
