/*
 * An ingredient slot tied to the category TypeId, with Type always ChoiceByType. IngredientsList
 * holds the offered ingredients and goes through SetProperty; SelectedIngredient is a plain
 * property.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredientChoiceByType : RecipeIngredient
    {
        private IEnumerable<Ingredient> _ingredientsList;

        public override RecipeIngredientType Type { get => RecipeIngredientType.ChoiceByType; }

        public int TypeId { get; set; }


        public IEnumerable<Ingredient> IngredientsList
        {
            get => _ingredientsList;
            set
            {
                SetProperty(ref _ingredientsList, value);

            }
        }

        //Ingredient selected through UI
        public Ingredient SelectedIngredient { get; set; }
    }
}
