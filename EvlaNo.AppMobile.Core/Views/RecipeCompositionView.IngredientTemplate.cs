/*
 * Builds the row template for the recipe's ingredient list, where each row shows quantity, unit
 * and ingredient name, followed by edit and delete icons. Tapping any label or the edit icon runs
 * EditIngredientCommand, and tapping the delete icon runs DeleteIngredientCommand. Both commands
 * are read from the BindingContext of the element named CompositionView, and the tapped row's item
 * is passed as the command parameter. Styles are looked up first in this view's resources, then in
 * the application's.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
    public partial class RecipeCompositionView : ViewBase<RecipeCompositionViewModel, Recipe>
    {
        /// <summary>
        /// Name passed to FindByName to find the element whose BindingContext holds the edit and
        /// delete commands.
        /// </summary>
        private const string CompositionViewName = "CompositionView";

        private DataTemplate CreateIngredientTemplate()
        {
            return new DataTemplate(() =>
            {
                // Looked up inside the factory, so it runs once per created row. A row's own
                // BindingContext is its ingredient item, so the commands have to come from this
                // separate element.
                var compositionView = this.FindByName<Element>(CompositionViewName);

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center,
                    Spacing = 3d
                };

                var texts = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center,
                    Spacing = 3d
                };

                var quantityLabel = new Label
                {
                    Style = GetStyle("LabelBaseLight"),
                    VerticalOptions = LayoutOptions.Center
                };
                // Shows at most two decimals and drops trailing zeros: 2.5 shows "2.5", 3 shows
                // "3", and 1.236 shows "1.24".
                quantityLabel.SetBinding(Label.TextProperty, new Binding("Quantity", stringFormat: "{0:0.##}"));
                quantityLabel.GestureRecognizers.Add(CreateTap("BindingContext.EditIngredientCommand", compositionView));
                texts.Children.Add(quantityLabel);

                var unitLabel = new Label
                {
                    Style = GetStyle("LabelBaseLight"),
                    VerticalOptions = LayoutOptions.Center
                };
                unitLabel.SetBinding(Label.TextProperty, new Binding("Unit"));
                unitLabel.GestureRecognizers.Add(CreateTap("BindingContext.EditIngredientCommand", compositionView));
                texts.Children.Add(unitLabel);

                var ingredientLabel = new Label
                {
                    Style = GetStyle("LabelBase"),
                    VerticalOptions = LayoutOptions.Center
                };
                ingredientLabel.SetBinding(Label.TextProperty, new Binding("RecipeIngredient.DisplayedIngredient"));
                ingredientLabel.GestureRecognizers.Add(CreateTap("BindingContext.EditIngredientCommand", compositionView));
                texts.Children.Add(ingredientLabel);

                row.Children.Add(texts);

                var editImage = new Image
                {
                    Source = ImageSource.FromFile("btn_ingredient_edit.png"),
                    WidthRequest = 20d,
                    HeightRequest = 20d,
                    Margin = new Thickness(5d, 0d)
                };
                editImage.GestureRecognizers.Add(CreateTap("BindingContext.EditIngredientCommand", compositionView));
                row.Children.Add(editImage);

                var deleteImage = new Image
                {
                    Source = ImageSource.FromFile("btn_ingredient_delete.png"),
                    WidthRequest = 20d,
                    HeightRequest = 20d
                };
                deleteImage.GestureRecognizers.Add(CreateTap("BindingContext.DeleteIngredientCommand", compositionView));
                row.Children.Add(deleteImage);

                return row;
            });
        }

        private static TapGestureRecognizer CreateTap(string commandPath, object source)
        {
            var tap = new TapGestureRecognizer();
            // The path is resolved against the given source rather than the row, so
            // "BindingContext.EditIngredientCommand" reads the command from that element's
            // BindingContext.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath, source: source));
            // "." binds to the row's own BindingContext, so the ingredient item becomes the
            // command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            return tap;
        }

        private Style GetStyle(string key)
        {
            // This view's resources take precedence over the application's for the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value as Style;
            }

            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value as Style;
            }

            // Also reached when the key is missing from both dictionaries. If the key is found but
            // its value is not a Style, the "as" casts above return null as well.
            return null;
        }
    }
}
