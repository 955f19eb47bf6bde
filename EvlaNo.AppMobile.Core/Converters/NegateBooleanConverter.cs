/*
 * Two-way binding converter that inverts a bool; anything that is not a true bool, null included,
 * becomes true in both directions.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class NegateBooleanConverter : IValueConverter
    {
        static NegateBooleanConverter() => Default = new NegateBooleanConverter();

        public static NegateBooleanConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Back conversion is the same negation, so a two-way binding round-trips: a view value
            // of false writes true to the source.
            return !(value is bool b && b);
        }
    }
}
