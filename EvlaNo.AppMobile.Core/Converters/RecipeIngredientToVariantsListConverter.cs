/*
 * Binding converter mapping a recipe ingredient to the Variants list of its concrete ingredient;
 * one-way, with a shared Default instance.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class RecipeIngredientToVariantsListConverter : IValueConverter
    {
        static RecipeIngredientToVariantsListConverter() => Default = new RecipeIngredientToVariantsListConverter();

        public static RecipeIngredientToVariantsListConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The sizes on sale of the ingredient the recipe imposes, or of the one the user chose.
            switch (value)
            {
                // An imposed ingredient reads its fixed Ingredient, and the two choice kinds read
                // SelectedIngredient, so the list follows the user's pick.
                case RecipeIngredientImposed imposed:
                    // Null when nothing is set yet, such as a choice with no selection; the ?.
                    // avoids a null reference.
                    return imposed.Ingredient?.Variants;
                case RecipeIngredientChoice choice:
                    return choice.SelectedIngredient?.Variants;
                case RecipeIngredientChoiceByType choiceByType:
                    return choiceByType.SelectedIngredient?.Variants;
                // External and plain ingredients, and null, give no list here.
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
