using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Resources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Styles : ResourceDictionary
    {
        /// <summary>
        /// Loads the compiled XAML so the style resources exist once constructed.
        /// </summary>
        public Styles()
        {
            InitializeComponent();
        }
    }
}
