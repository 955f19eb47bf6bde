/*
 * An ingredient slot where one ingredient is picked from a set: IngredientIds holds candidate ids
 * and IngredientsList the Ingredient objects offered. Type is always Choice, and only
 * IngredientsList goes through SetProperty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredientChoice : RecipeIngredient
    {
        private IEnumerable<Ingredient> _ingredientsList;

        public override RecipeIngredientType Type { get => RecipeIngredientType.Choice; }

        public IEnumerable<int> IngredientIds { get; set; }


        public IEnumerable<Ingredient> IngredientsList
        {
            get
            {
                return _ingredientsList;
            }
            set
            {
                SetProperty(ref _ingredientsList, value);

            }
        }

        //Ingredient selected through UI
        public Ingredient SelectedIngredient { get; set; }
    }
}
