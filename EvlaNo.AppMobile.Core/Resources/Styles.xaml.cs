/*
 * Resource dictionary whose constructor loads the entries declared in its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using EvlaNo.AppMobile.Core.Extensions;

namespace EvlaNo.AppMobile.Core.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Styles : ResourceDictionary
    {
        public Styles()
        {
            // Without this call the dictionary holds none of the markup's entries.
            InitializeComponent();
        }
    }
}
