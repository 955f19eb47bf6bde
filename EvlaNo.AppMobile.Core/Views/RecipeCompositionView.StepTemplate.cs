/*
 * Builds, in code, the item template for a recipe's steps. Each item is a horizontal row: a
 * rounded frame holding the step number drawn over an image, followed by the step description, and
 * beside it a column of edit and delete icons. Item views bind to the step in their binding
 * context, while their tap commands bind to this view's view model, so taps send the tapped step
 * to the page-level commands.
 */
using EvlaNo.AppMobile.Core.Converters;
using EvlaNo.AppMobile.Core.ViewModels;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    public partial class RecipeCompositionView : ViewBase<RecipeCompositionViewModel, Recipe>
    {
        private DataTemplate stepItemTemplate;

        /// <summary>
        /// Built on first access and then cached. The DataTemplate calls CreateStepItem once for
        /// each item it renders, so every row gets its own controls.
        /// </summary>
        public DataTemplate StepItemTemplate => stepItemTemplate ?? (stepItemTemplate = new DataTemplate(CreateStepItem));

        private object CreateStepItem()
        {
            var root = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(20, 5)
            };

            // Both styles are created again for each item. The appliance style takes its border
            // color from the "RecipeItem" resource, and that color is null if the key is not
            // found.
            var defaultStyle = new Style(typeof(Frame));
            defaultStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = Color.Default });

            var applianceStyle = new Style(typeof(Frame));
            applianceStyle.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = GetResource("RecipeItem") });

            var frame = new Frame
            {
                CornerRadius = 15f,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            // The converter swaps the whole frame style based on the step's IsApplianceStep flag:
            // false selects the default border and true selects the appliance border.
            frame.SetBinding(VisualElement.StyleProperty, new Binding("IsApplianceStep", converter: new BoolToObjectConverter<Style>
            {
                FalseObject = defaultStyle,
                TrueObject = applianceStyle
            }));
            // Tapping anywhere on the frame runs the same edit command as the edit icon.
            frame.GestureRecognizers.Add(CreateTapGesture("BindingContext.EditStepCommand"));

            var content = new StackLayout { Orientation = StackOrientation.Vertical };

            var header = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start,
                Spacing = 10
            };

            var orderLayout = new AbsoluteLayout
            {
                HeightRequest = 25,
                WidthRequest = 25,
                VerticalOptions = LayoutOptions.Center
            };

            var orderImage = new Image { Source = "ic_recipe_step_order.png" };
            // AbsoluteLayoutFlags.None makes these bounds absolute device units. The image and the
            // label share the same 25x25 box, and the label is added second, so the number is
            // drawn on top of the image.
            AbsoluteLayout.SetLayoutBounds(orderImage, new Rectangle(0, 0, 25, 25));
            AbsoluteLayout.SetLayoutFlags(orderImage, AbsoluteLayoutFlags.None);
            orderLayout.Children.Add(orderImage);

            var stepNumberLabel = new Label
            {
                Style = (Style)GetResource("LabelBaseLight"),
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            stepNumberLabel.SetBinding(Label.TextProperty, new Binding("StepNumber"));
            AbsoluteLayout.SetLayoutBounds(stepNumberLabel, new Rectangle(0, 0, 25, 25));
            AbsoluteLayout.SetLayoutFlags(stepNumberLabel, AbsoluteLayoutFlags.None);
            orderLayout.Children.Add(stepNumberLabel);

            header.Children.Add(orderLayout);

            var descriptionLabel = new Label
            {
                Style = (Style)GetResource("LabelBase"),
                VerticalOptions = LayoutOptions.Center
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));
            header.Children.Add(descriptionLabel);

            content.Children.Add(header);
            frame.Content = content;
            root.Children.Add(frame);

            var buttons = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                WidthRequest = 30,
                VerticalOptions = LayoutOptions.Center
            };

            var editImage = new Image
            {
                Source = "btn_ingredient_edit.png",
                WidthRequest = 20,
                HeightRequest = 20
            };
            editImage.GestureRecognizers.Add(CreateTapGesture("BindingContext.EditStepCommand"));
            buttons.Children.Add(editImage);

            var deleteImage = new Image
            {
                Source = "btn_ingredient_delete.png",
                WidthRequest = 20,
                HeightRequest = 20
            };
            deleteImage.GestureRecognizers.Add(CreateTapGesture("BindingContext.DeleteStepCommand"));
            buttons.Children.Add(deleteImage);

            root.Children.Add(buttons);
            return root;
        }

        private TapGestureRecognizer CreateTapGesture(string commandPath)
        {
            var tap = new TapGestureRecognizer();
            // The source is this view, not the item, so "BindingContext.X" resolves to the command
            // on the page's view model. A row's own binding context is the step, which does not
            // carry these commands.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: this));
            // "." binds to the row's binding context, so the command receives the tapped step
            // itself.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            return tap;
        }

        private object GetResource(string key)
        {
            // Looks in this view's resources first and falls back to the application's resources.
            // When neither holds the key, it returns null.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
