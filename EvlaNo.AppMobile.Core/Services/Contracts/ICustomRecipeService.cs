using EvlaNo.AppMobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
	/// <summary>
	/// The int returned by AddOrUpdateCustomRecipe is the id to pass later to GetCustomRecipe and
	/// DeleteCustomRecipe. The parameterless GetCustomRecipes returns every recipe; the overload
	/// narrows the list by type id.
	/// </summary>
	public interface ICustomRecipeService
	{
		/// <summary>
		/// Add or update a custom recipe.
		/// </summary>
		/// <param name="recipe">The custom recipe.</param>
		/// <returns>The custom recipe id as a int.</returns>
		Task<int> AddOrUpdateCustomRecipe(Recipe recipe);

		/// <summary>
		/// Gets the custom recipes.
		/// </summary>
		/// <returns>A list of custom recipes.</returns>
		Task<List<Recipe>> GetCustomRecipes();

        /// <summary>
        /// Gets all custom recipes for given Type ID.
        /// </summary>
        /// <returns>A list of custom recipes.</returns>
        Task<List<Recipe>> GetCustomRecipes(int typeId);

        /// <summary>
        /// Gets the custom recipe.
        /// </summary>
        /// <param name="recipeId">The recipe id.</param>
        /// <returns>A custom recipe.</returns>
        Task<Recipe> GetCustomRecipe(int recipeId);

        /// <summary>
        /// Deletes the custom recipe.
        /// </summary>
        /// <param name="recipeId">The recipe id.</param>
        Task DeleteCustomRecipe(int recipeId);
    }
}
