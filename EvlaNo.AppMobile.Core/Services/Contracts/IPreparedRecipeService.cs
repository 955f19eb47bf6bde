/*
 * Contract for prepared recipes: add or update one entry, list them all, and delete one by its
 * integer id.
 */
using EvlaNo.AppMobile.Core.Models;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IPreparedRecipeService
    {
        Task AddOrUpdatePreparedRecipe(PreparedRecipe preparedRecipe);

        Task<List<PreparedRecipe>> GetPreparedRecipes();

        Task DeletePreparedRecipe(int preparedId);
    }
}
