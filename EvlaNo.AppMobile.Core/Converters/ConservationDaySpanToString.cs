/*
 * Formats a recipe's conservation span, stored as whole days, as text in months and days using
 * 30-day months. A span of zero or less gives the no-conservation label. A null value gives an
 * empty string. A target other than string, or a value that is not a Recipe, throws.
 */
using System;
using System.Globalization;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Converters
{
    public class ConservationDaySpanToString : IValueConverter
    {
        static ConservationDaySpanToString() => Default = new ConservationDaySpanToString();
        
        public static ConservationDaySpanToString Default { get; }
        
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = string.Empty;

            if (targetType != typeof(string))
            {
                throw new InvalidOperationException("The target must be a string");
            }

            if (value == null)
            {
                return result;
            }

            if (!(value is Recipe))
            {
                throw new InvalidOperationException("The value to convert must be a Recipe");
            }

            var recipe = (Recipe)value;

            if (recipe.ConservationDaySpan <= 0)
            {
                result = Labels.RecipeDetailNoConservation;
            }
            else
            {
                var theDaySpan = recipe.ConservationDaySpan;
                // Months count as 30 days each, so 75 days gives 2 months and a remainder of 15
                // days.
                var months = theDaySpan / 30;
                theDaySpan = theDaySpan - (months * 30);

                var sMonth = TimeToString(months, Labels.Month);
                // TimeToString returns an empty string for a zero count. So 60 days gives the
                // month part followed by a space, and the Trim below removes that trailing space.
                var sDay = TimeToString(theDaySpan, Labels.Day);

                // Only the day label gets a plural "s"; the month label is used as it stands for
                // any count.
                if (theDaySpan > 1)
                {
                    sDay += "s";
                }

                result = $"{sMonth} {sDay}";
            }
            return result.Trim();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private string TimeToString(int time, string format)
        {
            var result = string.Empty;
            if (time > 0)
            {
                // A count above zero is formatted as the number, a space, then the label.
                result = string.Format("{0} {1}", time, format);
            }

            return result;
        }
    }
}
