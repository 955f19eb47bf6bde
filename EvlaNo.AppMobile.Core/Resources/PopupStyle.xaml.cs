/*
 * A resource dictionary filled from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PopupStyle : ResourceDictionary
    {
        public PopupStyle()
        {
            // Loads the XAML resources; without it the dictionary stays empty.
            InitializeComponent();
        }
    }
}
