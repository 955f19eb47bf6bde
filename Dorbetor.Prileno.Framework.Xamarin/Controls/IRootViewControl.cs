/*
 * Contract for a root control whose content and navigation-bar visibility are set.
 */
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.Controls
{
    public interface IRootViewControl
    {
        void SetContent(View view);

        void SetHasNavigationBar(bool value);
    }
}
