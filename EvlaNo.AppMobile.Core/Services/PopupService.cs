/*
 * Opens and closes modal popups through the Rg.Plugins.Popup navigation stack. Each Show method
 * builds a view, hands it the model, filter or callback it needs, and pushes it; HidePopup pops
 * the topmost popup. The filter and cart popups report back only through the delegates passed in
 * here.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Views.PopupsViews;
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
    public class PopupService : IPopupService
    {
        public Task HidePopup()
        {
            // Popping an empty stack is avoided; with no popup open, an already completed task is
            // returned so callers can await either branch alike.
            if(PopupNavigation.Instance.PopupStack.Count > 0)
            {
                return PopupNavigation.Instance.PopAsync();
            }
            else
                return Task.FromResult(0);
        }

        public Task ShowPopupDetailsPreparedRecipe(PreparedRecipe preparedRecipe)
        {
            return PopupNavigation.Instance.PushAsync(new DetailsPreparationView { PreparedRecipe = preparedRecipe });
        }

        public Task ShowPopupFilterIngredient(IngredientFilter filter, Action<IngredientFilter> callback)
        {
            // The caller's callback becomes the view's FilterChanged delegate, and the filter
            // instance is handed to the view as is.
            return PopupNavigation.Instance.PushAsync(new FilterIngredientView
            {
                Filter = filter,
                FilterChanged = callback
            });
        }

        public Task ShowPopupFilterRecipe(RecipeFilter filter, Action<RecipeFilter> callback)
        {
            return PopupNavigation.Instance.PushAsync(new FilterRecipeView
            {
                Filter = filter,
                FilterChanged = callback
            });
        }

        public Task ShowRequestLoginView()
        {
            return PopupNavigation.Instance.PushAsync(new RequestLoginView());
        }

        public async Task ShowPopupWebView(string url, Color? color = null)
        {
            // Without an explicit color, the loader uses the PrimaryColor entry of the application
            // resources, which must exist and hold a Color for the cast to succeed.
            var loaderColor = color ?? (Color)Application.Current.Resources["PrimaryColor"];
            // A null, empty or whitespace URL shows the localized error text as inline HTML
            // instead of loading a page.
            if (string.IsNullOrWhiteSpace(url))
            {
                await PopupNavigation.Instance.PushAsync(new WebPopupView(new HtmlWebViewSource { Html = Labels.WebViewNullUrlErrorText }, loaderColor));
            }
            else
            {
                await PopupNavigation.Instance.PushAsync(new WebPopupView(url, loaderColor));
            }
        }
        
        public async Task ShowPopupWebViewFullScreen(string url, Color? color = null)
        {
            // Same color default and blank-URL handling as ShowPopupWebView; only the view type
            // differs.
            var loaderColor = color ?? (Color)Application.Current.Resources["PrimaryColor"];
            WebPopupViewFullScreen webPopupView;
            if (string.IsNullOrWhiteSpace(url))
                webPopupView = new WebPopupViewFullScreen(new HtmlWebViewSource { Html = Labels.WebViewNullUrlErrorText }, loaderColor);
            else
            {
                webPopupView = new WebPopupViewFullScreen(url, loaderColor);
            }

            await PopupNavigation.Instance.PushAsync(webPopupView);
        }
        
        public Task ShowPopupAddRecipeIngredientsCart(Recipe recipe, Func<Task> callBack)
        {
            // The recipe and the callback go to the view's constructor rather than to properties.
            return PopupNavigation.Instance.PushAsync(new AddRecipeIngredientsCartView(recipe, callBack));
        }
    }
}
