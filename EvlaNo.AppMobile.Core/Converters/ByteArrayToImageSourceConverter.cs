/*
 * Turns raw image bytes from a binding into an ImageSource, and a null value gives a null source.
 * The typed Convert overload can also be called directly from code, skipping the object casts.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class ByteArrayToImageSourceConverter : IValueConverter
    {
        static ByteArrayToImageSourceConverter() => Default = new ByteArrayToImageSourceConverter();
        
        public static ByteArrayToImageSourceConverter Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ImageSource imageSource = null;

            if (value != null)
            {
                // Any non-null value that is not a byte array throws at this cast.
                byte[] bytes = (byte[])value;

                imageSource = Convert(bytes);
            }
            
            return imageSource;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public ImageSource Convert(byte[] value)
        {
            // The factory builds a new MemoryStream over the same array each time the image source
            // asks for a stream, so the array must stay unchanged while the source is in use.
            return ImageSource.FromStream(() => new MemoryStream(value));
        }
    }
}
