/*
 * Code-behind for a recipe preparation page that checks the recipe quantity typed by the user and
 * scrolls to a step when asked. On focus, the quantity entry saves its text in oldRecipeQuantity
 * and clears itself. On unfocus, a blank entry, text that is not an integer, or a value outside
 * the allowed range brings the saved text back, with a toast for the last two cases. A valid value
 * becomes the new saved text. After the view model is attached, a new Interaction<int> is
 * assigned, and OnRequestCurrentStepChange scrolls the matching child of StepsList to the center.
 */
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Core;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecipePreparationView : ViewBase<RecipePreparationViewModel, Recipe>
    {
        #region Public Constructors

        public RecipePreparationView()
        {
            InitializeComponent();

            // The ingredient rows (with the picker of a choice ingredient) and the step cards (with
            // the validate button) are built in code: RecipePreparationView.cs and
            // RecipePreparationView.StepTemplate.cs.
            BindDataTemplate();
            InitStepTemplate();
        }

        #endregion

        #region Public Properties

        public IInteraction<int> CurrentStepInteraction
        {
            get => _currentStepInteraction;
            // The setter passes the backing field, a selector for the view model's
            // CurrentStepInteraction, the new value and OnRequestCurrentStepChange to
            // SetInteraction.
            set => SetInteraction(ref _currentStepInteraction, vm => vm.CurrentStepInteraction, value, OnRequestCurrentStepChange);
        }

        #endregion

        #region Private Methods

        private void Entry_Focused(object sender, FocusEventArgs e)
        {
            // The old text is kept so that unfocus can restore it if the user leaves the field
            // empty or types a bad value.
            oldRecipeQuantity = EntryRecipeQuantityIngredients.Text;

            EntryRecipeQuantityIngredients.Text = "";
        }

        private void Entry_Unfocused(object sender, FocusEventArgs e)
        {
            // Blank or whitespace-only input falls back to the saved text, which is then checked
            // again below.
            if (string.IsNullOrWhiteSpace(EntryRecipeQuantityIngredients.Text))
            {
                EntryRecipeQuantityIngredients.Text = oldRecipeQuantity;
            }

            // Text such as "12.5" or "abc" fails to parse, so it gets the not-an-integer toast and
            // the old text.
            if (int.TryParse(EntryRecipeQuantityIngredients.Text, out var entryValue))
            {
                // Both bounds are inclusive, so values equal to MIN or MAX are accepted.
                if (entryValue < Consts.CONST_RECIPE_QUANTITY_ML_MIN)
                {
                    DependencyService.Get<IToastNotification>().ShortAlert(string.Format(Labels.RecipeDetailQuantityLowerMinToastMessage, Consts.CONST_RECIPE_QUANTITY_ML_MIN));

                    EntryRecipeQuantityIngredients.Text = oldRecipeQuantity;
                }
                else if (entryValue > Consts.CONST_RECIPE_QUANTITY_ML_MAX)
                {
                    DependencyService.Get<IToastNotification>().ShortAlert(string.Format(Labels.RecipeDetailQuantityHigherMaxToastMessage, Consts.CONST_RECIPE_QUANTITY_ML_MAX));

                    EntryRecipeQuantityIngredients.Text = oldRecipeQuantity;
                }
                else
                {
                    // The parsed value is saved rather than the raw text, so " 0250" is kept as
                    // "250".
                    oldRecipeQuantity = entryValue.ToString();
                }
            }
            else
            {
                DependencyService.Get<IToastNotification>().ShortAlert(string.Format(Labels.RecipeDetailQuantityNotIntToastMessage, Consts.CONST_RECIPE_QUANTITY_ML_MIN, Consts.CONST_RECIPE_QUANTITY_ML_MAX));

                EntryRecipeQuantityIngredients.Text = oldRecipeQuantity;
            }
        }

        public override void OnViewModelAttached()
        {
            base.OnViewModelAttached();

            // The assignment goes through the property, not the field, so SetInteraction runs with
            // the new interaction.
            CurrentStepInteraction = new Interaction<int>();
        }

        /// <summary>
        /// e.Value is a 1-based step number, so 3 scrolls to the third child. Zero or a number past
        /// the last step does nothing.
        /// </summary>
        private async void OnRequestCurrentStepChange(object sender, ValueEventArgs<int> e)
        {
            // Retrieve the index of the current step
            var currentStepIndex = e.Value - 1;

            // If the view of the current recipe step exists
            if (StepsList?.Children != null && currentStepIndex >= 0 && currentStepIndex < StepsList.Children.Count)
            {
                // Retrieve the current recipe step view
                var currentStep = StepsList.Children[currentStepIndex];

                // Scroll on the current recipe step view
                await ScrollviewRecipe.ScrollToAsync(currentStep, ScrollToPosition.Center, true);
            }
        }

        #endregion
    }
}
