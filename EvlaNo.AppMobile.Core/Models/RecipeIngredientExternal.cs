/*
 * An ingredient known only by its name, with Type always External.
 */
using Newtonsoft.Json;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredientExternal : RecipeIngredient
    {
        public override RecipeIngredientType Type { get => RecipeIngredientType.External; }

        public string IngredientName { get; set; }
    }
}
