/*
 * Snapshot of a recipe made at a given time in a given quantity, copying the recipe's id, name,
 * unit, mode and image fields. PreparedId starts at -1 whatever recipe is given.
 */
using System;
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Models
{
    public class PreparedRecipe
    {
        public PreparedRecipe(Recipe recipe, int quantity, DateTime preparationDateTime)
        {
            PreparedId = -1;
            Quantity = quantity;
            PreparationDateTime = preparationDateTime;
            // With a null recipe only PreparedId, Quantity and PreparationDateTime are set;
            // ExpirationDateTime keeps its default and the recipe fields stay null or zero.
            if (recipe != null)
            {
                RecipeId = recipe.Id;
                RecipeName = recipe.Name;
                Unit = recipe.DefaultUnit;
                RecipeMode = recipe.Mode;
                RecipeSource = recipe.Source;
                RecipeCustomRecipeImagePath = recipe.CustomRecipeImagePath;
                // Expiry is the preparation time plus ConservationDaySpan days, e.g. prepared at
                // 10:00 on day D with 3 conservation days gives 10:00 on day D+3.
                ExpirationDateTime = preparationDateTime.AddDays(recipe.ConservationDaySpan);
                // Stores a reference to the recipe's Ingredients collection, not a copy, so later
                // changes to that collection show here too.
                RecipeIngredients = recipe.Ingredients;
            }
        }

        public int PreparedId { get; set; }

        public int Quantity { get; set; }

        public string Unit { get; set; }

        public DateTime PreparationDateTime { get; set; }

        public DateTime ExpirationDateTime { get; set; }

        public int RecipeId { get; set; }

        public string RecipeName { get; set; }

        public RecipeMode RecipeMode { get; set; }

        public string RecipeSource { get; set; }

        public string RecipeCustomRecipeImagePath { get; set; }

        public IEnumerable<RecipeIngredientQuantity> RecipeIngredients { get; set; }
    }
}
