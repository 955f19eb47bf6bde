using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecipePreparationView : ViewBase<RecipePreparationViewModel, Recipe>
    {
        public RecipePreparationView()
        {
            // Loads the XAML tree; named elements such as StepsList stay null until this runs.
            InitializeComponent();
        }
    }
}
