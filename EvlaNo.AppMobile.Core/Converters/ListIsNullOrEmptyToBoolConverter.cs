/*
 * Binding converter that is true when the value is null, is not an enumerable, or yields no item;
 * a shared instance is exposed as Default, and it is one-way.
 */
using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class ListIsNullOrEmptyToBoolConverter : IValueConverter
    {
        static ListIsNullOrEmptyToBoolConverter() => Default = new ListIsNullOrEmptyToBoolConverter();

        public static ListIsNullOrEmptyToBoolConverter Default { get; }

        /// <summary>
        /// Only the first element is requested, so a long or lazy sequence is not walked; a string
        /// is an IEnumerable as well, so "" gives true and "a" gives false.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True while the list is missing or empty, e.g. to keep a loading indicator running.
            return !(value is IEnumerable list && list.GetEnumerator().MoveNext());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
