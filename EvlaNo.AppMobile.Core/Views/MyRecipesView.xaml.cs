/*
 * Code-behind for the recipes page that applies the "CarousselRecipes" application style to the
 * carousel once, on the first position selection after it has items.
 */
using EvlaNo.AppMobile.Core.ViewModels;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MyRecipesView : ViewBase<MyRecipesViewModel>
	{
		private bool _styleSetted;

		public MyRecipesView()
		{
			_styleSetted = false;
			InitializeComponent();
		}

		void carousel_PositionSelected(object sender, PositionSelectedEventArgs e)
		{
			// Before ItemsSource is set, selections leave the style unchanged; once the flag is
			// set, later selections skip the lookup.
			if (!_styleSetted && carousel?.ItemsSource != null)
			{
				carousel.Style = (Style)Application.Current.Resources["CarousselRecipes"];
				_styleSetted = true;
			}
		}
	}
}
