/*
 * Binding converter that turns a Recipe, or a PreparedRecipe through its Recipe-prefixed fields,
 * into an ImageSource, falling back one step at a time; one-way, with a shared Default instance.
 */
using System;
using System.IO;
using System.Globalization;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Helpers;
using EvlaNo.AppMobile.Core.Models;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class RecipeToImageSourceConverter : IValueConverter
    {
        static RecipeToImageSourceConverter() => Default = new RecipeToImageSourceConverter();

        public static RecipeToImageSourceConverter Default { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Bound to a Recipe or to a PreparedRecipe: a custom recipe's own photo first, then the
            // recipe image, then the default image.
            string customImagePath = null;
            string source = null;
            if (value is Recipe recipe)
            {
                customImagePath = recipe.CustomRecipeImagePath;
                source = recipe.Source;
            }
            else if (value is PreparedRecipe preparedRecipe)
            {
                customImagePath = preparedRecipe.RecipeCustomRecipeImagePath;
                source = preparedRecipe.RecipeSource;
            }

            // The custom path must be non-blank and must exist on disk; a path to a deleted file
            // falls through to the next source.
            if (!string.IsNullOrWhiteSpace(customImagePath) && File.Exists(customImagePath))
            {
                return RecipeHelper.GetImageSourceFromPath(customImagePath);
            }

            // A source equal to the default image name is skipped here, so it is loaded locally
            // below rather than turned into a URL.
            if (!string.IsNullOrWhiteSpace(source) && source != Consts.CONST_DEFAULT_IMAGE_NAME)
            {
                // The source is taken as a relative path and handed to the other converter to
                // become a URL.
                return ImageRelativePathToUrlConverter.Default.Convert(source);
            }

            // Also reached for any value that is neither type, null included, since both strings
            // then stay null.
            return ImageSource.FromFile(Consts.CONST_DEFAULT_IMAGE_NAME);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
