using System.Windows.Input;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The fields of RecipeCompositionView that its main file uses, and the ingredient row
    /// template of RecipeCompositionView.IngredientTemplate.cs exposed for the XAML's ingredient
    /// list.
    /// </summary>
    public partial class RecipeCompositionView
    {
        private ICommand _nextCommand;
        private ICommand _previousCommand;
        private DisplayedScreen _displayedScreen;
        private DataTemplate _ingredientItemTemplate;

        public DataTemplate IngredientItemTemplate => _ingredientItemTemplate ?? (_ingredientItemTemplate = CreateIngredientTemplate());
    }
}
