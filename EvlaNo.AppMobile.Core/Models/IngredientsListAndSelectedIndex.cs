/*
 * Pairs an ingredient type id with the id of one selected ingredient.
 */
namespace EvlaNo.AppMobile.Core.Models
{
    public class IngredientsListAndSelectedIndex
    {
        public int IngredientTypeId { get; set; }

        public int SelectedIngredientId { get; set; }
    }
}
