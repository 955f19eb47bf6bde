/*
 * A fixed ingredient: IngredientId identifies it, Ingredient can hold the object itself, and Type
 * is always Imposed.
 */
using Newtonsoft.Json;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredientImposed : RecipeIngredient
    {
        public override RecipeIngredientType Type { get => RecipeIngredientType.Imposed; }

        public int IngredientId { get; set; }

        public Ingredient Ingredient { get; set; }
    }
}
