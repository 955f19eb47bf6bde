/*
 * Maps a bound bool to one of two configurable values, TrueObject or FalseObject, and maps a value
 * back to true only when it equals TrueObject.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class BoolToObjectConverter<T> : IValueConverter
    {
        public static BoolToObjectConverter<T> Default { get; } = new BoolToObjectConverter<T>();

        public T TrueObject { set; get; }

        public T FalseObject { set; get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => (bool)value ? TrueObject : FalseObject;

        /// <summary>
        /// A null value throws here, because the cast or the Equals call runs on it.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => ((T)value).Equals(TrueObject);
    }
}
