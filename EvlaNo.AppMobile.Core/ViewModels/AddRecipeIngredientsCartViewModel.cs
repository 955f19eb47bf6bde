/*
 * Shows a recipe's ingredients and adds a chosen ingredient variant to the shopping cart, one unit
 * at a time. The constructor copies the recipe's ingredients into a bindable list. The add command
 * runs only when RequestPopupIfUserNotConnected returns true. It then compares the cart count
 * before and after the add to choose a success or an error toast. A flag on the view model blocks
 * a second add while one is running, and a flag on the variant marks which variant is busy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using EvlaNo.AppMobile.Core.Models;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Resources;
using System;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public class AddRecipeIngredientsCartViewModel : NotifyPropertyChangedBase
    {
        private List<RecipeIngredientQuantity> _ingredientsToAdd;
        /// <summary>
        /// The flag is read only after the awaited connection check, so a tap during that await
        /// still sees it as false.
        /// </summary>
        private bool _isAnIngredientBeingAdded = false;

        public AddRecipeIngredientsCartViewModel(Recipe recipe)
        {
            CalculateIngredientsToAdd(recipe);
        }

        public List<RecipeIngredientQuantity> IngredientsToAdd
        {
            get { return _ingredientsToAdd; }
            set { SetProperty(ref _ingredientsToAdd, value); }
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public ICommand AddToBasketCommand => new Xamarin.Forms.Command<IngredientVariant>(async (variant) => await AddToBasket(variant));

        private async Task AddToBasket(IngredientVariant variant)
        {
            var userService = App.Container.Resolve<IUserService>();
            if (await userService.RequestPopupIfUserNotConnected() && !_isAnIngredientBeingAdded)
            {
                _isAnIngredientBeingAdded = true;
                variant.AddingIngredientInBasket = true;
                try
                {
                    var shoppingService = App.Container.Resolve<IShoppingService>();
                    var oldBasketCount = await shoppingService.GetShoppingCartItemCount();

                    var newBasketCount = await shoppingService.AddItemInShoppingCart(variant.VariantId, 1);

                    // Success needs a count that is positive and higher than before. For example,
                    // old 3 and new 4 gives success, while new 3 (unchanged) or 0 gives the error
                    // toast.
                    if (newBasketCount > 0 && newBasketCount > oldBasketCount)
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientDetailAddToBasketSuccessMessage);
                    }
                    else
                    {
                        DependencyService.Get<IToastNotification>().LongAlert(Labels.IngredientDetailAddToBasketErrorMessage);
                    }
                }
                finally
                {
                    // Both flags are reset even when a shopping call throws, so later adds still run.
                    variant.AddingIngredientInBasket = false;
                    _isAnIngredientBeingAdded = false;
                }
            }
        }

        private void CalculateIngredientsToAdd(Recipe recipe)
        {
            if (recipe != null)
            {
                // The ingredients are copied into a new list. With a null recipe, IngredientsToAdd
                // stays null.
                IngredientsToAdd = recipe.Ingredients.ToList();
            }
        }
    }
}
