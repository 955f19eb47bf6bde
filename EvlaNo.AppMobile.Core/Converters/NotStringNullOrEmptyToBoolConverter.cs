/*
 * Binding converter that is true for a string with at least one character; a shared Default
 * instance is exposed, and it is one-way.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class NotStringNullOrEmptyToBoolConverter : IValueConverter
    {
        static NotStringNullOrEmptyToBoolConverter() => Default = new NotStringNullOrEmptyToBoolConverter();

        public static NotStringNullOrEmptyToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values become null through as, so even the number 5 gives false, while a
            // blank " " gives true.
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
