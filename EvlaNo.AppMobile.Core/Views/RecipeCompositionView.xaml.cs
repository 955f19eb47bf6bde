/*
 * Drives a three-step recipe editor (Global, Ingredients, Steps) that shows one section at a time
 * and moves between them with Previous and Next buttons. DisplayScreen is the one place that
 * records the current step in _displayedScreen and sets which sections and buttons are visible.
 * The constructor starts on Global. Next first runs the view model's SaveCustomRecipeCommand and
 * then advances: from Global only when CheckAllGlobalInfos passes, and from Ingredients straight
 * to Steps. Previous steps back without saving, and a picker handler shows the input area that
 * matches the chosen ingredient type.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using DLToolkit.Forms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Windows.Input;

namespace EvlaNo.AppMobile.Core.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecipeCompositionView : ViewBase<RecipeCompositionViewModel, Recipe>
    {
        public RecipeCompositionView()
        {
            InitializeComponent();

            // Bindings on these two buttons resolve against the page, which exposes NextCommand
            // and PreviousCommand, rather than against the view model.
            ButtonPrevious.BindingContext = this;
            ButtonNext.BindingContext = this;

            // This must come after InitializeComponent, because the named sections and buttons
            // only exist once it has run.
            DisplayScreen(DisplayedScreen.Global);
        }

        /// <summary>
        /// The command is built on first access and then reused from the cached field.
        /// </summary>
        public ICommand NextCommand => _nextCommand ?? (_nextCommand = new Command(NextAction));

        /// <summary>
        /// The save runs before the step check on every Next, so the Global check can read the
        /// error state that this save produced.
        /// </summary>
        void NextAction()
        {
            // On sauvegarde les données
            ViewModel.SaveCustomRecipeCommand.Execute(null);

            // Steps has no case here, so Next does nothing there; DisplayScreen also hides the
            // Next button on that screen.
            switch (_displayedScreen)
            {
                case DisplayedScreen.Global:
                    CheckAllGlobalInfos();
                    break;

                case DisplayedScreen.Ingredients:
                    DisplayScreen(DisplayedScreen.Steps);
                    break;
            }
        }

        /// <summary>
        /// The command is built lazily and cached, in the same way as NextCommand.
        /// </summary>
        public ICommand PreviousCommand => _previousCommand ?? (_previousCommand = new Command(PreviousAction));

        /// <summary>
        /// Going back never saves and needs no validation; on Global nothing happens, and the
        /// Previous button is hidden there.
        /// </summary>
        void PreviousAction()
        {
            switch (_displayedScreen)
            {
                case DisplayedScreen.Ingredients:
                    DisplayScreen(DisplayedScreen.Global);
                    break;

                case DisplayedScreen.Steps:
                    DisplayScreen(DisplayedScreen.Ingredients);
                    break;
            }
        }

        /// <summary>
        /// Each picker index shows exactly one label and input pair and hides the other two. For
        /// example, index 1 shows only LabelIngredientTypeIngredient and
        /// SLIngredientTypeIngredient. Index -1 (no selection) hides all three pairs, and any index
        /// above 2 leaves visibility unchanged.
        /// </summary>
        void PickerIngredientType_SelectedIndexChanged(object source, EventArgs a)
        {
            switch (PickerIngredientType.SelectedIndex)
            {
                case -1:
                    LabelIngredientTypeChoice.IsVisible = false;
                    SLIngredientTypeChoice.IsVisible = false;

                    LabelIngredientTypeIngredient.IsVisible = false;
                    SLIngredientTypeIngredient.IsVisible = false;

                    LabelIngredientTypeOther.IsVisible = false;
                    EntryIngredientTypeOther.IsVisible = false;
                    break;

                case 0:
                    LabelIngredientTypeChoice.IsVisible = true;
                    SLIngredientTypeChoice.IsVisible = true;

                    LabelIngredientTypeIngredient.IsVisible = false;
                    SLIngredientTypeIngredient.IsVisible = false;

                    LabelIngredientTypeOther.IsVisible = false;
                    EntryIngredientTypeOther.IsVisible = false;
                    break;

                case 1:
                    LabelIngredientTypeChoice.IsVisible = false;
                    SLIngredientTypeChoice.IsVisible = false;

                    LabelIngredientTypeIngredient.IsVisible = true;
                    SLIngredientTypeIngredient.IsVisible = true;

                    LabelIngredientTypeOther.IsVisible = false;
                    EntryIngredientTypeOther.IsVisible = false;
                    break;

                case 2:
                    LabelIngredientTypeChoice.IsVisible = false;
                    SLIngredientTypeChoice.IsVisible = false;

                    LabelIngredientTypeIngredient.IsVisible = false;
                    SLIngredientTypeIngredient.IsVisible = false;

                    LabelIngredientTypeOther.IsVisible = true;
                    EntryIngredientTypeOther.IsVisible = true;
                    break;
            }
        }

        /// <summary>
        /// This method updates _displayedScreen and makes exactly one section visible. Previous is
        /// hidden on Global, and on Steps Finish takes the place of Next. A value with no case
        /// changes nothing.
        /// </summary>
        void DisplayScreen(DisplayedScreen screenToDisplay)
        {
            switch (screenToDisplay)
            {
                case DisplayedScreen.Global:
                    _displayedScreen = DisplayedScreen.Global;

                    SLGlobal.IsVisible = true;
                    SLIngredients.IsVisible = false;
                    SLSteps.IsVisible = false;

                    ButtonPrevious.IsVisible = false;
                    ButtonNext.IsVisible = true;
                    ButtonFinish.IsVisible = false;
                    break;

                case DisplayedScreen.Ingredients:
                    _displayedScreen = DisplayedScreen.Ingredients;

                    SLGlobal.IsVisible = false;
                    SLIngredients.IsVisible = true;
                    SLSteps.IsVisible = false;

                    ButtonPrevious.IsVisible = true;
                    ButtonNext.IsVisible = true;
                    ButtonFinish.IsVisible = false;
                    break;

                case DisplayedScreen.Steps:
                    _displayedScreen = DisplayedScreen.Steps;

                    SLGlobal.IsVisible = false;
                    SLIngredients.IsVisible = false;
                    SLSteps.IsVisible = true;

                    ButtonPrevious.IsVisible = true;
                    ButtonNext.IsVisible = false;
                    ButtonFinish.IsVisible = true;
                    break;
            }

        }

        /// <summary>
        /// Text that is only whitespace counts as empty. If any field is missing, or the view model
        /// refused the save just made (its error shows, e.g. for a time or quantity of 0), the user
        /// stays on the Global screen.
        /// </summary>
        private void CheckAllGlobalInfos()
        {
            // Every condition must hold to leave Global. The error flag is checked last, after
            // NextAction's save has set it.
            if (!string.IsNullOrWhiteSpace(EntryName.Text) && !string.IsNullOrWhiteSpace(EditorDescription.Text)
                && !string.IsNullOrWhiteSpace(EntryPreparationTime.Text) && !string.IsNullOrWhiteSpace(EntryDefaultQuantity.Text)
                && !string.IsNullOrWhiteSpace(EntryDefaultUnit.Text) && !string.IsNullOrWhiteSpace(EntryConservationDaySpan.Text)
                && PickerType.SelectedIndex > -1 && !ViewModel.IsErrorVisible)
            {
                DisplayScreen(DisplayedScreen.Ingredients);
            }
        }
    }
}
