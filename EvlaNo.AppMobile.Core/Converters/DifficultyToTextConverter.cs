/*
 * Maps a recipe's difficulty to a localized label from Labels: Facile gives the easy text, Moyen
 * the medium text and Expert the hard text. A null value, or any other difficulty value, gives an
 * empty string.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class DifficultyToTextConverter : IValueConverter
    {
        static DifficultyToTextConverter() => Default = new DifficultyToTextConverter();
        
        public static DifficultyToTextConverter Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The target check runs before the null check, so a null value still throws when the
            // target is not a string.
            if (targetType != typeof(string))
            {
                throw new InvalidOperationException("The target must be a string");
            }

            if (value == null)
            {
                return string.Empty;
            }

            // The whole Recipe must be bound here, not just its Difficulty property, or this check
            // throws.
            if (!(value is Recipe))
            {
                throw new InvalidOperationException("The value to convert must be a RecipeIngredient");
            }

            var recipe = (Recipe)value;

            if (recipe.Difficulty == RecipeDifficulty.Facile)
            {
                return Labels.EasyDifficultyText;
            }

            if (recipe.Difficulty == RecipeDifficulty.Moyen)
            {
                return Labels.MediumDifficultyText;
            }

            if (recipe.Difficulty == RecipeDifficulty.Expert)
            {
                return Labels.HardDifficultyText;
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
