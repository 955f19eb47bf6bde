/*
 * Shows a popup page whose XAML binds to this page itself, exposing a PreparedRecipe property that
 * notifies bindings when set, and a command that closes the popup.
 */
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views.PopupsViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DetailsPreparationView : PopupPage
    {
        private PreparedRecipe _preparedRecipe;
        public PreparedRecipe PreparedRecipe
        {
            get => _preparedRecipe;
            set
            {
                _preparedRecipe = value;
                // Raising the change notification lets bindings to PreparedRecipe refresh when the
                // value is assigned after the page is shown.
                OnPropertyChanged(nameof(PreparedRecipe));
            }
        }

        public DetailsPreparationView()
        {
            InitializeComponent();

            // With the page as its own binding context, the XAML binds directly to PreparedRecipe
            // and ClosePopupCommand.
            BindingContext = this;
        }

        private Command _closePopupCommand;
        /// <summary>
        /// Built on first access and then reused.
        /// </summary>
        public Command ClosePopupCommand => _closePopupCommand ?? (_closePopupCommand = new Command(ClosePopup));
        
        private async void ClosePopup()
        {
            // Removes the top popup from the plugin's popup stack, with animation.
            await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
        }
    }
}
