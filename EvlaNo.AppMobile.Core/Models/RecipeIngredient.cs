/*
 * Base for the four kinds of recipe ingredient; each of the four subclasses overrides Type to
 * return a fixed RecipeIngredientType value.
 */
using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredient : NotifyPropertyChangedBase
    {
        public enum RecipeIngredientType
        {
            ChoiceByType,
            Imposed,
            // Not in Web Api for now
            External,
            Choice
        }

        public virtual RecipeIngredientType Type { get; set; }

        public string DisplayedIngredient { get; set; }
    }
}
