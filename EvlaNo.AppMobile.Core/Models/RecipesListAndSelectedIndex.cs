/*
 * Pairs a recipe type id with the id of one selected recipe.
 */
namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipesListAndSelectedIndex
    {
        public int RecipeTypeId { get; set; }

        public int SelectedRecipeId { get; set; }
    }
}
