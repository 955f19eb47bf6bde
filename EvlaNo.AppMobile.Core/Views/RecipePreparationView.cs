/*
 * Scrolls the recipe scroll view to a step chosen by a 1-based index, and builds in code the item
 * template for the ingredients list. Each ingredient row shows quantity and unit, plus a name
 * label and a picker with a dropdown icon, whose visibility two converters decide from the row's
 * RecipeIngredient.
 */
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Controls;
using EvlaNo.AppMobile.Core.Converters;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services;
using EvlaNo.AppMobile.Core.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Views
{
	public partial class RecipePreparationView : ViewBase<RecipePreparationViewModel, Recipe>
	{
		#region Attributes

		// RecipePreparation, ScrollviewRecipe, EntryRecipeQuantityIngredients and StepsList are the
		// x:Name fields of RecipePreparationView.xaml.

		#endregion

		#region Methods

		public async Task ScrollToSelectedStepAsync(int? index)
		{
			// The index is 1-based, so step 1 maps to child 0; index must not be null, since Value
			// throws on an empty nullable.
			var stepIndex = index.Value - 1;
			// Out-of-range indexes do nothing, e.g. index 4 with three steps gives stepIndex 3,
			// which fails the count check.
			if (this.StepsList?.Children != null && stepIndex >= 0 && stepIndex < this.StepsList.Children.Count)
			{
				var childAt = this.StepsList.Children[stepIndex];
				// Centers the chosen step's view and animates the scroll.
				await this.ScrollviewRecipe.ScrollToAsync(childAt, ScrollToPosition.Center, true);
			}
		}

		void BindDataTemplate()
		{
			// The factory runs once per list item, so each row gets its own set of controls bound
			// to that item.
			IngredientsList.ItemTemplate = new DataTemplate(() =>
			{
				var row = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					HorizontalOptions = LayoutOptions.Center,
					Spacing = 3
				};

				var quantityLabel = new Label()
				{
					Style = (Style)App.Current.Resources["LabelQuantity"]
				};
				// Shows at most two decimals without trailing zeros, e.g. 3 gives "3", 2.5 gives
				// "2.5" and 1.333 gives "1.33".
				quantityLabel.SetBinding(Label.TextProperty, "Quantity", stringFormat: "{0:0.##}");

				var unitLabel = new Label()
				{
					Style = (Style)App.Current.Resources["LabelQuantity"]
				};
				unitLabel.SetBinding(Label.TextProperty, "Unit");

				var ingredientLabel = new Label()
				{
					Style = (Style)App.Current.Resources["LabelBase"],
					VerticalOptions = LayoutOptions.Center
				};
				ingredientLabel.SetBinding(Label.TextProperty, "RecipeIngredient.DisplayedIngredient");
				ingredientLabel.SetBinding(VisualElement.IsVisibleProperty, "RecipeIngredient", converter: RecipeIngredientIsNotChoiceTypeToBoolConverter.Default);

				var ingredientPicker = new AutoWidthPicker()
				{
					Style = (Style)App.Current.Resources["PickerRecipeDetailIngredientByType"],
					VerticalOptions = LayoutOptions.Center
				};
				ingredientPicker.SetBinding(Picker.TitleProperty, "RecipeIngredient.DisplayedIngredient");
				ingredientPicker.SetBinding(Picker.ItemsSourceProperty, "RecipeIngredient.IngredientsList");
				// Each entry in the picker shows the ingredient's CommercialName.
				ingredientPicker.ItemDisplayBinding = new Binding(nameof(Ingredient.CommercialName));
				// SelectedItem binds two-way by default, so a choice writes back to
				// SelectedIngredient.
				ingredientPicker.SetBinding(Picker.SelectedItemProperty, "RecipeIngredient.SelectedIngredient");
				ingredientPicker.SetBinding(VisualElement.IsVisibleProperty, "RecipeIngredient", converter: RecipeIngredientIsChoiceTypeToBoolConverter.Default);

				var dropdownImage = new Image
				{
					Source = "ic_recipe_detail_dropdown.png",
					Margin = new Thickness(4, 0, 0, 0),
					WidthRequest = 10, HeightRequest = 10,
					VerticalOptions = LayoutOptions.Center
				};
				dropdownImage.SetBinding(VisualElement.IsVisibleProperty, "RecipeIngredient", converter: RecipeIngredientIsChoiceTypeToBoolConverter.Default);

				// Children are laid out horizontally in the order they are added.
				row.Children.Add(quantityLabel);
				row.Children.Add(unitLabel);
				row.Children.Add(ingredientLabel);
				row.Children.Add(ingredientPicker);
				row.Children.Add(dropdownImage);

				return row;
			});
		}

		#endregion
	}
}
