/*
 * Filters recipes by the difficulty and preparation-time choices in a RecipeFilter. A recipe is
 * kept only when it matches at least one selected difficulty and at least one selected duration
 * band.
 */
using System.Collections.Generic;
using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class RecipeFilterExtensions
    {
        public static IEnumerable<Recipe> FilterBy(this IEnumerable<Recipe> recipeList, RecipeFilter recipeFilter)
        {
            List<Recipe> allFilteredRecipe = new List<Recipe>();
            
            foreach (var recipe in recipeList)
            {
                if(!RecipeMatchFilterDifficulty(recipe, recipeFilter) ||
                   !RecipeMatchFilterDuration(recipe, recipeFilter))
                {
                    continue;
                }
                
                allFilteredRecipe.Add(recipe);
            }

            return allFilteredRecipe;
        }

        /// <summary>
        /// If no difficulty is selected, no recipe passes. A difficulty outside the three listed
        /// values never passes.
        /// </summary>
        private static bool RecipeMatchFilterDifficulty(Recipe recipe, RecipeFilter filter)
        {
            return (filter.EasyDifficultySelected && recipe.Difficulty == RecipeDifficulty.Facile)
                   || (filter.MediumDifficultySelected && recipe.Difficulty == RecipeDifficulty.Moyen) || (filter.HardDifficultySelected && recipe.Difficulty == RecipeDifficulty.Expert);
        }

        private static bool RecipeMatchFilterDuration(Recipe recipe, RecipeFilter filter)
        {
            // The bands split PreparationTime at 5 and 15: below 5 is short, 5 to 14 is average,
            // and 15 or more is long. For example, 10 passes only when the average band is
            // selected.
            return (filter.ShortDurationSelected && recipe.PreparationTime < 5) || (filter.AverageDurationSelected
                   && recipe.PreparationTime >= 5 && recipe.PreparationTime < 15) || (filter.LongDurationSelected && recipe.PreparationTime >= 15);
        }
    }
}
