/*
 * Passes the bound value through unchanged, so it can sit in a binding without altering it.
 * ConvertBack throws, so it only suits one-way bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class DebugConverter : IValueConverter
    {
        static DebugConverter() => Default = new DebugConverter();
        
        public static DebugConverter Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotImplementedException();
    }
}
