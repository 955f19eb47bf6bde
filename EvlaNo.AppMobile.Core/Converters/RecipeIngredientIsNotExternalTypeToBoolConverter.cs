/*
 * Binding converter that is false only for an external ingredient; every other value, null
 * included, gives true. One-way, with a shared Default instance.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class RecipeIngredientIsNotExternalTypeToBoolConverter : IValueConverter
    {
        static RecipeIngredientIsNotExternalTypeToBoolConverter() => Default = new RecipeIngredientIsNotExternalTypeToBoolConverter();

        public static RecipeIngredientIsNotExternalTypeToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A plain RecipeIngredient, the class the JSON reader builds when no listed type is
            // given, also gives true.
            return !(value is RecipeIngredientExternal);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
