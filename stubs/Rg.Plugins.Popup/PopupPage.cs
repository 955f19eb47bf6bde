// Stand-in for Rg.Plugins.Popup (not served here): only the members EvlaNo calls.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public bool CloseWhenBackgroundIsClicked
        {
            get { return (bool)GetValue(CloseWhenBackgroundIsClickedProperty); }
            set { SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        }

        // A tap on the dimmed area around the popup; the host or a test calls it.
        public async Task SendBackgroundClick()
        {
            if (OnBackgroundClicked())
            {
                await PopupNavigation.Instance.RemovePageAsync(this);
            }
        }

        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }

        // false = not handled, so Popup.SendBackPressed closes the popup.
        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }
}
