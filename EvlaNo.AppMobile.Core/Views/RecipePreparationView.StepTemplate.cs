/*
 * Builds, in code, the item template for the recipe preparation step list, and looks up styles and
 * colours for it. InitStepTemplate installs LoadStepTemplate as the list's DataTemplate, and the
 * list calls it to make each card. A card is a Frame holding the step number, the description, a
 * validate button, and a running-appliance section with an activity indicator and a timer. Most
 * bindings resolve against the card's own step. The validate command and the timer text instead go
 * through the page's BindingContext. FindResource feeds every style and colour, checking the
 * page's resources before the application's.
 */
using EvlaNo.AppMobile.Core.Behaviors;
using EvlaNo.AppMobile.Core.Converters;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    public partial class RecipePreparationView : ViewBase<RecipePreparationViewModel, Recipe>
    {
        /// <summary>
        /// The template is installed only if StepsList already exists when this runs; otherwise the
        /// method does nothing.
        /// </summary>
        void InitStepTemplate()
        {
            if (null != StepsList)
            {
                // The template is built in code and not in XAML, so each step in the list gets its
                // own frame whose bindings resolve against that item's step.
                StepsList.ItemTemplate = new DataTemplate(LoadStepTemplate);
            }
        }

        /// <summary>
        /// Each call returns a fresh Frame tree, so cards share no controls, name scopes or
        /// converter instances.
        /// </summary>
        object LoadStepTemplate()
        {
            var frame = new Frame
            {
                Margin = new Thickness(20, 5)
            };

            // The border colour follows the step's IsApplianceStep flag. True gives the
            // "RecipeItem" resource colour, and false gives Color.Default.
            frame.SetBinding(VisualElement.StyleProperty, new Binding("IsApplianceStep", converter: new BoolToObjectConverter<Style>
            {
                FalseObject = new Style(typeof(Frame))
                {
                    Setters =
                    {
                        new Setter
                        {
                            Property = Frame.BorderColorProperty,
                            Value = Color.Default
                        }
                    }
                },
                TrueObject = new Style(typeof(Frame))
                {
                    Setters =
                    {
                        new Setter
                        {
                            Property = Frame.BorderColorProperty,
                            Value = FindResource("RecipeItem")
                        }
                    }
                }
            }));

            // StepsChangedBehavior finds the card's parts by name, so each card is its own name scope.
            INameScope nameScope = new NameScope();
            NameScope.SetNameScope(frame, nameScope);

            frame.Behaviors.Add(new StepsChangedBehavior());

            var stackView = new StackLayout()
            {
                Orientation = StackOrientation.Vertical
            };

            // The number and button columns size to their content, and the description takes all
            // remaining width between them.
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                ColumnSpacing = 10,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = GridLength.Auto }
                }
            };

            var stepLabel = new Label
            {
                StyleId = "StepLabel",
                Margin = new Thickness(0, 0, 10, 0),
                Style = (Style)FindResource("LabelStep")
            };
            Grid.SetColumn(stepLabel, 0);
            stepLabel.SetBinding(Label.TextProperty, nameof(RecipeStep.StepNumber));
            // Each control's StyleId doubles as its registered name. Because each card has its own
            // scope, every card can register the same four names.
            nameScope.RegisterName(stepLabel.StyleId, stepLabel);
            AbsoluteLayout.SetLayoutBounds(stepLabel, new Rectangle(0, 0, 25, 25));
            AbsoluteLayout.SetLayoutFlags(stepLabel, AbsoluteLayoutFlags.None);
            grid.Children.Add(stepLabel);

            var descriptionLabel = new Label
            {
                StyleId = "DescriptionLabel",
                Style = (Style)FindResource("LabelBase"),
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(descriptionLabel, 1);
            descriptionLabel.SetBinding(Label.TextProperty, nameof(RecipeStep.Description));
            nameScope.RegisterName(descriptionLabel.StyleId, descriptionLabel);
            grid.Children.Add(descriptionLabel);

            var validateButton = new Controls.ImageButton
            {
                StyleId = "ButtonValidate"
            };
            Grid.SetColumn(validateButton, 2);
            validateButton.SetValue(Controls.ImageButton.ImageSourceProperty, "ic_validate_step.png");
            // The card's BindingContext is its step, so the binding uses the page as its source
            // and reaches ValideStepCommand through the page's view model.
            validateButton.SetBinding(Controls.ImageButton.CommandProperty, new Binding("BindingContext.ValideStepCommand", source: this));
            // The "." path passes the card's own step object as the command parameter.
            validateButton.SetBinding(Controls.ImageButton.CommandParameterProperty, ".");
            validateButton.HeightRequest = 40;
            validateButton.WidthRequest = 40;
            validateButton.VerticalOptions = LayoutOptions.Center;
            nameScope.RegisterName(validateButton.StyleId, validateButton);
            grid.Children.Add(validateButton);

            stackView.Children.Add(grid);

            var detailApplianceLabel = new Label
            {
                StyleId = "DetailApplianceLabel",
                Text = (string)new TranslateExtension { Text = "RecipeDetailApplianceStepRunning" }.ProvideValue(null),
                Style = (Style)FindResource("LabelRecipeDetailRunningApplianceStep")
            };
            // This label, the timer row and the activity indicator all follow
            // IsRunningApplianceStep, so they appear and disappear together.
            detailApplianceLabel.SetBinding(VisualElement.IsVisibleProperty, "IsRunningApplianceStep");
            nameScope.RegisterName(detailApplianceLabel.StyleId, detailApplianceLabel);
            stackView.Children.Add(detailApplianceLabel);

            var timerLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                Orientation = StackOrientation.Horizontal
            };
            timerLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRunningApplianceStep");

            var activityIndicator = new ActivityIndicator
            {
                Color = (Color)FindResource("RecipeItem")
            };
            activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsRunningApplianceStep");
            timerLayout.Children.Add(activityIndicator);

            var timerLabel = new Label
            {
                Style = (Style)FindResource("TimerText")
            };
            // The timer text comes from the page's view model rather than the step, so every card
            // binds to the same text. It shows only where the timer row is visible.
            timerLabel.SetBinding(Label.TextProperty, new Binding("BindingContext.TimerTextLabel", source: this));
            timerLayout.Children.Add(timerLabel);

            stackView.Children.Add(timerLayout);

            frame.Content = stackView;

            return frame;
        }

        object FindResource(string key)
        {
            object value;
            // Page resources are checked first, so a key defined on both the page and the
            // application resolves to the page's value.
            if (null != Resources && Resources.TryGetValue(key, out value))
            {
                return value;
            }

            if (null != Application.Current && null != Application.Current.Resources && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // A key found in neither dictionary yields null, which the callers then cast to Style
            // or Color.
            return null;
        }
    }
}
