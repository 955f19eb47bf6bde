/*
 * Fluent helpers that apply a transform or a side effect to a value only when a flag is true, and
 * otherwise hand back the value unchanged.
 */
using System;

namespace Dorbetor.Prileno.Framework.Xamarin.Extensions
{
    public static class GeneralExtension
    {
        #region PUBLIC METHODS

        public static T DoIf<T>(this T source, bool ifCondition, Func<T, T> actionToDo )
        {
            return ifCondition ? actionToDo(source) : source;
        }

        /// <summary>
        /// The action runs only for its side effect, so this overload returns the same source it
        /// was given.
        /// </summary>
        public static T DoIf<T>(this T source, bool ifCondition, Action<T> actionToDo)
        {
            if (ifCondition)
            {
                actionToDo(source);
            }

            return source;
        }

        #endregion PUBLIC METHODS
    }
}
