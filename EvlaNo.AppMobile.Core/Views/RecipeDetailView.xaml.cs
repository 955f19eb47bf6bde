/*
 * Page showing recipe details that applies a carousel style from application resources once the
 * carousel has items.
 */
using System.Reactive.Linq;
using CarouselView.FormsPlugin.Abstractions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecipeDetailView : ViewBase<RecipeDetailViewModel, RecipesListAndSelectedIndex> {
        
        public RecipeDetailView() {
            // Cleared before InitializeComponent so that any position event raised while loading
            // still sees the style as unapplied.
            _styleSetted = false;
            
            InitializeComponent();
        }

        private void carousel_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
	        // Events arriving before ItemsSource is bound leave the flag false, so a later
	        // selection retries; afterwards the style is never reassigned.
	        if (!_styleSetted && carousel?.ItemsSource != null)
	        {

		        carousel.Style = (Style)Application.Current.Resources["CarousselRecipes"];

		        _styleSetted = true;


	        }
        }
	}
}
