/*
 * Resolves an image path from a binding into an ImageSource. Paths beginning with http, ing_ or
 * rec_ are used as given. Any other path is resolved against the API base address, and a null path
 * gives no image.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class ImageRelativePathToUrlConverter : IValueConverter
    {
        static ImageRelativePathToUrlConverter() => Default = new ImageRelativePathToUrlConverter();
        
        public static ImageRelativePathToUrlConverter Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string throws at this cast.
            var relativePath = (string)value;

            return Convert(relativePath);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public ImageSource Convert(string relativePath)
        {
            // An item without an image path shows no image.
            if (relativePath == null)
            {
                return null;
            }

            if (relativePath.StartsWith("http") || relativePath.StartsWith("ing_") || relativePath.StartsWith("rec_"))
            {
                // Returning the string relies on the implicit string-to-ImageSource conversion in
                // Xamarin.Forms. That conversion treats an absolute URI as a remote image and
                // anything else as a file name.
                return relativePath;
            }

            // The Uri(baseUri, relative) constructor merges the two, so a path starting with "/"
            // replaces any path part of the base address.
            return new UriImageSource { Uri = new Uri(new Uri(Configuration.Consts.CONST_API_BASE_URI), relativePath) };
        }
    }
}
