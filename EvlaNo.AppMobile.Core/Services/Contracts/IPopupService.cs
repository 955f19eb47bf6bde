/*
 * Declares the popups the app can show: recipe and ingredient filters that take an Action
 * receiving the filter type, prepared-recipe details, web views with an optional color, a login
 * request, and an add-to-cart popup with an async callback.
 */
using System;
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Models;

using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IPopupService
    {
        Task HidePopup();

        Task ShowPopupFilterRecipe(RecipeFilter filter, Action<RecipeFilter> callback);

        Task ShowPopupFilterIngredient(IngredientFilter filter, Action<IngredientFilter> callback);

        Task ShowPopupDetailsPreparedRecipe(PreparedRecipe preparedRecipe);

        Task ShowPopupWebView(string url, Color? color = null);

        Task ShowRequestLoginView();

        Task ShowPopupWebViewFullScreen(string url, Color? color = null);

        Task ShowPopupAddRecipeIngredientsCart(Recipe recipe, Func<Task> callBack);
    }
}
