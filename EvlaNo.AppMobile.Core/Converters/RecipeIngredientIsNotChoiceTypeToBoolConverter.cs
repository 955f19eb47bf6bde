/*
 * Binding converter returning the exact negation of the choice check, so null or any
 * non-ingredient value gives true; one-way, with a shared Default instance.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class RecipeIngredientIsNotChoiceTypeToBoolConverter : IValueConverter
    {
        static RecipeIngredientIsNotChoiceTypeToBoolConverter() => Default = new RecipeIngredientIsNotChoiceTypeToBoolConverter();

        public static RecipeIngredientIsNotChoiceTypeToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // For example, an imposed or external ingredient gives true, and a choice-by-type
            // ingredient gives false.
            return !(value is RecipeIngredientChoice || value is RecipeIngredientChoiceByType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
