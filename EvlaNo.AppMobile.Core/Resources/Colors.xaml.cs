/*
 * Code-behind for a XAML resource dictionary; the constructor loads its markup-defined resources.
 */
namespace EvlaNo.AppMobile.Core.Resources
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class Colors : ResourceDictionary
    {
        public Colors()
        {
            InitializeComponent();
        }
    }
}
