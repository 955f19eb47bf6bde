/*
 * Folds text for comparison by stripping accents, and optionally case. Both methods return null
 * for null input.
 */
using System;
using System.Globalization;
using System.Text;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class StringExtension
    {
        public static string RemoveDiacritics(this string text)
        {
            if (text != null)
            {
                // FormD splits an accented letter into its base letter plus combining marks, such
                // as é into e and a combining acute accent. The loop then drops those marks.
                var normalizedString = text.Normalize(NormalizationForm.FormD);
                var stringBuilder = new StringBuilder();

                foreach (var c in normalizedString)
                {
                    if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                        stringBuilder.Append(c);
                }

                return stringBuilder.ToString();
            }

            return null;
        }

        public static string RemoveDiacriticsAndCase(this string text)
        {
            if (text != null)
            {
                // ToLower uses the current culture, so the lowercase result can depend on the
                // device language.
                return text.ToLower().RemoveDiacritics();
            }

            return null;
        }
    }
}
