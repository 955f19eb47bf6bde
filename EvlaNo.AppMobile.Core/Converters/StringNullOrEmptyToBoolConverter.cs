/*
 * Binding converter that is true for null, an empty string or any non-string value; one-way, with
 * a shared Default instance.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class StringNullOrEmptyToBoolConverter : IValueConverter
    {
        static StringNullOrEmptyToBoolConverter() => Default = new StringNullOrEmptyToBoolConverter();

        public static StringNullOrEmptyToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as operator turns non-strings into null, so the number 5 gives true while " "
            // gives false.
            return string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
