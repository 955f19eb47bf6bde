using EvlaNo.AppMobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// Lookups take int ids, and GetIngredientNamesByIds maps a list of ids to a list of names.
    /// Order of the results, unknown ids, empty lists and empty search text are handled by the
    /// implementation, so check it before relying on any of these cases.
    /// </summary>
    public interface IIngredientService
    {
        /// <summary>
        /// Gets the ingredients by type.
        /// </summary>
        /// <param name="ingredientTypeId">The ingredient type id.</param>
        /// <returns>The list of ingredients linked to the type.</returns>
        Task<List<Ingredient>> GetIngredientsByType(int ingredientTypeId);

        /// <summary>
        /// Gets the ingredient by id.
        /// </summary>
        /// <param name="ingredientId">The ingredient id.</param>
        /// <returns>An ingredint.</returns>
        Task<Ingredient> GetIngredientById(int ingredientId);

        /// <summary>
        /// Gets the ingredient name by id.
        /// </summary>
        /// <param name="ingredientId">The ingredient id.</param>
        /// <returns>An ingredient name.</returns>
        Task<string> GetIngredientNameById(int ingredientId);

        /// <summary>
        /// Gets ingredients name by ids.
        /// </summary>
        /// <param name="ingredientIds">The ingredient ids.</param>
        /// <returns>A list of ingredients name.</returns>
        Task<List<string>> GetIngredientNamesByIds(List<int> ingredientIds);

        /// <summary>
        /// Searches the ingredients.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <returns>A list of ingredients.</returns>
        Task<List<Ingredient>> SearchIngredients(string searchText);

        /// <summary>
        /// Gets the all ingredients.
        /// </summary>
        /// <returns>A list of all ingredients.</returns>
        Task<List<Ingredient>> GetAllIngredients();

        /// <summary>
        /// Gets the user ingredients.
        /// </summary>
        /// <returns>A list of user ingredients</returns>
        Task<List<Ingredient>> GetMyOwnIngredients();
	}
}
