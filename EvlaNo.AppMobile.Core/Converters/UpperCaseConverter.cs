/*
 * Binding converter that upper-cases the text of a value; one-way, with a shared Default instance.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class UpperCaseConverter : IValueConverter
    {
        static UpperCaseConverter() => Default = new UpperCaseConverter();

        public static UpperCaseConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value is turned into text with ToString and null stays null; a missing culture
            // falls back to the current one, whose casing rules apply.
            return value?.ToString().ToUpper(culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
