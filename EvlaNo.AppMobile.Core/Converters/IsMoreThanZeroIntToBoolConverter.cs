/*
 * Binding converter giving true only for an int greater than zero, exposed as the shared Default
 * instance; it is one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class IsMoreThanZeroIntToBoolConverter : IValueConverter
    {
        static IsMoreThanZeroIntToBoolConverter() => Default = new IsMoreThanZeroIntToBoolConverter();

        public static IsMoreThanZeroIntToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A long or a null value gives false; for example 0 gives false and 1 gives true.
            return value is int count && count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
