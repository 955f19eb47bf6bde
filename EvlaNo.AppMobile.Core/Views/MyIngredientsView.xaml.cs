/*
 * Code-behind that applies the application's "CarousselIngredients" style to the carousel once, on
 * the first position selection after the carousel has items.
 */
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.ViewModels;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyIngredientsView
    {
        public MyIngredientsView()
        {
            // Cleared before InitializeComponent, so the style can still be applied once.
            _styleSetted = false;
            InitializeComponent();
        }

        private void carousel_PositionSelected(object sender, PositionSelectedEventArgs e)
        {
            // Skips selections made while the carousel or its ItemsSource is null; the flag keeps
            // the style from being set more than once.
            if (!_styleSetted && carousel?.ItemsSource != null)
            {
                carousel.Style = (Style)Application.Current.Resources["CarousselIngredients"];
                _styleSetted = true;
            }
        }
    }
}
