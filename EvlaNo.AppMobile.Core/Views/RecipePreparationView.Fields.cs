using Dorbetor.Prileno.Framework.Xamarin.ViewModels;

namespace EvlaNo.AppMobile.Core.Views
{
    /// <summary>
    /// The fields of RecipePreparationView that its main file uses.
    /// </summary>
    public partial class RecipePreparationView
    {
        private IInteraction<int> _currentStepInteraction;
        private string oldRecipeQuantity;
    }
}
