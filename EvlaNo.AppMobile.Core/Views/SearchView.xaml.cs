/*
 * Code-behind for a search page, typed through its generic base class to SearchViewModel.
 */
using EvlaNo.AppMobile.Core.Services;
using EvlaNo.AppMobile.Core.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchView : ViewBase<SearchViewModel>
    {
        public SearchView()
        {
            // Builds the controls declared in the paired XAML markup.
            InitializeComponent();
        }
    }
}
