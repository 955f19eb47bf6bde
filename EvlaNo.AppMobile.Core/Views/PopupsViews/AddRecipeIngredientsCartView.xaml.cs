/*
 * Shows a recipe in a popup bound to AddRecipeIngredientsCartViewModel, and runs the caller's
 * callback when the popup is dismissed by the close button, the back button or a background tap.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Services;

using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.ViewModels;

namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddRecipeIngredientsCartView : PopupPage
    {
        /// <summary>
        /// Callback set from the constructor; it may be null, since every call uses ?.
        /// </summary>
        public Func<Task> PopupClosed { get; set; }
        
        public AddRecipeIngredientsCartView(Recipe recipe, Func<Task> callBack)
        {            
			InitializeComponent ();

            BindingContext = new AddRecipeIngredientsCartViewModel(recipe);
            this.PopupClosed = callBack;
        }

        private async void CloseButton_Clicked(object sender, EventArgs e)
        {
            PopupClosed?.Invoke();
            // The callback's task is not awaited, so removal starts without waiting for it to
            // finish.
            await PopupNavigation.Instance.RemovePageAsync(this);
        }

        protected override bool OnBackButtonPressed()
        {
            PopupClosed?.Invoke();
            return false;
        }

        protected override bool OnBackgroundClicked()
        {
            PopupClosed?.Invoke();
            return true;
        }
    }
}
