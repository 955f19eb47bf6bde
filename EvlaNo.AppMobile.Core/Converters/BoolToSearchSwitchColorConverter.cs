/*
 * Picks a color resource for a search switch: true yields the application's "RecipeItem" resource
 * and false the "IngredientItem" resource. Converting back is not supported.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class BoolToSearchSwitchColorConverter : IValueConverter
    {
        static BoolToSearchSwitchColorConverter() => Default = new BoolToSearchSwitchColorConverter();
        
        public static BoolToSearchSwitchColorConverter Default { get; } 

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Color targets are accepted, and any other target throws before the value is
            // read. A value that is not a bool then fails at the cast below.
            if (targetType != typeof(Color))
            {
                throw new InvalidOperationException("The target must be a color");
            }

            if ((bool)value)
            {
                return Application.Current.Resources["RecipeItem"];
            }

            return Application.Current.Resources["IngredientItem"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
