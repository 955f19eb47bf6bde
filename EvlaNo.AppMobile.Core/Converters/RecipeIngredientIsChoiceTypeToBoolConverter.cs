/*
 * Binding converter that is true for an ingredient of either choice subclass and false otherwise,
 * null included; one-way, with a shared Default instance.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class RecipeIngredientIsChoiceTypeToBoolConverter : IValueConverter
    {
        static RecipeIngredientIsChoiceTypeToBoolConverter() => Default = new RecipeIngredientIsChoiceTypeToBoolConverter();

        public static RecipeIngredientIsChoiceTypeToBoolConverter Default { get; }

        /// <summary>
        /// The is checks also match any subclass of the two choice types; an imposed, external or
        /// plain ingredient gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both choice kinds let the user pick the ingredient (SelectedIngredient).
            return value is RecipeIngredientChoice || value is RecipeIngredientChoiceByType;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
