/*
 * Code-behind for the home page, typed to HomeViewModel through ViewBase, with its XAML compiled
 * at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    using EvlaNo.AppMobile.Core.ViewModels;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomeView : ViewBase<HomeViewModel>
    {
        public HomeView()
        {
            // Builds the page's elements from its XAML markup.
            this.InitializeComponent();
        }
    }
}
