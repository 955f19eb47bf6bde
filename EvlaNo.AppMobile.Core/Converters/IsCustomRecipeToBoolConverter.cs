/*
 * Turns a recipe mode into a bool that is true only for RecipeMode.Custom, for binding to bool
 * properties. Converting back is not supported.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class IsCustomRecipeToBoolConverter : IValueConverter
    {
        static IsCustomRecipeToBoolConverter() => Default = new IsCustomRecipeToBoolConverter();
        
        public static IsCustomRecipeToBoolConverter Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(bool))
            {
                throw new InvalidOperationException("The target must be a bool");
            }

            // Unboxing expects a RecipeMode: a null value or a value of another type throws here.
            var recipeMode = (RecipeMode)value;

            return recipeMode == RecipeMode.Custom;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
