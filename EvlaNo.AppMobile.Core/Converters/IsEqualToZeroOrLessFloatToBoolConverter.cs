/*
 * Binding converter that returns true unless the value is a float above zero, so null, non-float
 * values and NaN also give true; one shared instance is exposed as Default.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class IsEqualToZeroOrLessFloatToBoolConverter : IValueConverter
    {
        static IsEqualToZeroOrLessFloatToBoolConverter() => Default = new IsEqualToZeroOrLessFloatToBoolConverter();

        public static IsEqualToZeroOrLessFloatToBoolConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: 0f and -1.5f give true, 2f gives false, and a boxed double 2.0 gives true
            // because it is not a float.
            return !(value is float quantity && quantity > 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
