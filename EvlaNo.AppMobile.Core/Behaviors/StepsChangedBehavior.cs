/*
 * Colours a step Frame from the RecipeStep in its BindingContext and keeps it matched to that
 * object. Attaching hooks BindingContextChanged. Each new context first releases the followed
 * step, then styles the new one and subscribes to its PropertyChanged. UpdateRecipeStep sets the
 * background, text colours, validate button and step number together. It expects the frame to hold
 * the named children StepLabel, DescriptionLabel, DetailApplianceLabel and ButtonValidate.
 */
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Models;
using System.ComponentModel;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Behaviors
{
    public class StepsChangedBehavior : Behavior<Frame>
    {
        /// <summary>
        /// Frame being styled; null before attaching and after detaching, which makes
        /// OnAttacheToRecipeStep do nothing.
        /// </summary>
        Frame _frame = null;
        // The step whose changes are followed, let go when the frame moves to another one.
        RecipeStep _step = null;
        protected override void OnAttachedTo(Frame frame)
        {
            _frame = frame;
            _frame.BindingContextChanged += FrameBindingContextChanged;
            base.OnAttachedTo(frame);
        }

        protected override void OnDetachingFrom(Frame frame)
        {
            // The step is released before _frame is cleared, since OnAttacheToRecipeStep does
            // nothing once _frame is null and the step would keep this handler.
            OnAttacheToRecipeStep(false);
            _frame.BindingContextChanged -= FrameBindingContextChanged;
            _frame = null;
            base.OnDetachingFrom(frame);
        }

        void FrameBindingContextChanged(object sender, System.EventArgs e)
        {
            // The previous step is let go; each new binding context is styled at once and then
            // followed for further changes.
            OnAttacheToRecipeStep(false);
            OnAttacheToRecipeStep(true);
        }

        /// <summary>
        /// Attaching reads the frame's current BindingContext and releasing reads the stored _step.
        /// Either way a value that is not a RecipeStep, null included, is ignored, so a non-step
        /// context leaves nothing subscribed.
        /// </summary>
        void OnAttacheToRecipeStep (bool attached)
        {
            if (_frame != null && (attached ? _frame.BindingContext : _step) is RecipeStep step)
            {
                if (attached)
                {
                    UpdateRecipeStep(step);
                    step.PropertyChanged += InvalidateBackground;
                    _step = step;
                }
                else
                {
                    step.PropertyChanged -= InvalidateBackground;
                    _step = null;
                }
            }
        }

        /// <summary>
        /// Only IsCurrentStep, IsCurrentApplianceStep and IsDone changes restyle. The restyle is
        /// posted to the main thread so views are touched only there, whichever thread raised the
        /// change.
        /// </summary>
        void InvalidateBackground(object sender, PropertyChangedEventArgs e)
        {
            RecipeStep recipeStep = sender as RecipeStep;
            if (recipeStep != null && e.PropertyName == nameof(RecipeStep.IsCurrentStep)
                || e.PropertyName == nameof(RecipeStep.IsCurrentApplianceStep)
                || e.PropertyName == nameof(RecipeStep.IsDone))
            {
                Device.BeginInvokeOnMainThread(() => UpdateRecipeStep(recipeStep));
            }
        }

        private void UpdateRecipeStep (RecipeStep step)
        {
            ChangeBackgroundColor(step);
            ChangeTextColor(step);
            SetImageButtonVisibility(step);

            if (step.IsCurrentStep || step.IsCurrentApplianceStep)
            {
                // If the step is the current step, then we display the step number.
                var stepLabel = _frame.FindByName<Label>("StepLabel");
                stepLabel.Text = $"{step.StepNumber}.";
            }

            // With StepNumber 3, a current step reads "3." and a white-background step reads "3".
            // A done step with a coloured background matches neither test and keeps its earlier
            // text.
            if (GetBackgroundColor(step) == Color.White)
            {
                var stepLabel = _frame.FindByName<Label>("StepLabel");
                stepLabel.Text = step.StepNumber.ToString();
            }
        }

        private void ChangeBackgroundColor(RecipeStep step)
        {
            _frame.BackgroundColor = GetBackgroundColor(step);
        }

        /// <summary>
        /// Either current flag wins over IsDone. Each coloured case reads a Color from application
        /// resources under a Consts key, and the lookup or cast throws if that entry is missing or
        /// not a Color.
        /// </summary>
        private Color GetBackgroundColor(RecipeStep step)
        {
            if (step.IsCurrentStep || step.IsCurrentApplianceStep)
            {
                return (Color)Application.Current.Resources[Consts.RECIPE_CURRENT_STEP_BACKGROUND];
            }
            else if (step.IsDone)
            {
                return (Color)Application.Current.Resources[Consts.RECIPE_VALIDATED_STEP_BACKGROUND];
            }
            else
            {
                return Color.White;
            }
        }

        private void ChangeTextColor(RecipeStep step)
        {
            var color = GetTextColor(step);
            // FindByName returns null when a name is missing from the frame's scope, so each of
            // these labels must exist or the colour assignments throw.
            var stepLabel = _frame.FindByName<Label>("StepLabel");
            var descriptionLabel = _frame.FindByName<Label>("DescriptionLabel");
            var detailApplianceLabel = _frame.FindByName<Label>("DetailApplianceLabel");

            stepLabel.TextColor = color;
            descriptionLabel.TextColor = color;
            detailApplianceLabel.TextColor = color;
        }

        private Color GetTextColor(RecipeStep step)
        {
            if (step.IsCurrentStep || step.IsCurrentApplianceStep || step.IsDone)
            {
                return Color.White;
            }
            else
            {
                return Color.Black;
            }
        }

        private void SetImageButtonVisibility(RecipeStep step)
        {
            bool buttonIsVisible = step.IsCurrentStep || step.IsCurrentApplianceStep || step.IsDone;
            var button = _frame.FindByName<Controls.ImageButton>("ButtonValidate");
            button.IsVisible = buttonIsVisible;
        }
    }
}
