/*
 * Hosts an ingredient detail page whose carousel gets the CarousselIngredients resource style
 * once, on the first position selection after its items are bound.
 */
using EvlaNo.AppMobile.Core.ViewModels;
using CarouselView.FormsPlugin.Abstractions;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IngredientDetailView : ViewBase<IngredientDetailViewModel, Models.IngredientsListAndSelectedIndex>
    {
        private bool _styleSetted;

        public IngredientDetailView()
        {
            _styleSetted = false;
            InitializeComponent();
        }

        private void carousel_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
            // While no items are bound the flag stays false, so a later selection tries again to
            // apply the style.
            if (!_styleSetted && carousel?.ItemsSource != null)
            {
                carousel.Style = (Style)Application.Current.Resources["CarousselIngredients"];
                _styleSetted = true;
            }

        }
    }
}
