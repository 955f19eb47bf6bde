/*
 * Contract for recipe lists by type id, by search text, all recipes, or the "my own" list; two
 * queries take a flag for including custom recipes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IRecipeService
    {
        Task<List<Recipe>> GetRecipesByType(int recipeTypeId, bool withCustoms);

        Task<List<Recipe>> SearchRecipes(string searchText);

        Task<List<Recipe>> GetAllRecipes(bool withCustoms);

        Task<List<Recipe>> GetMyOwnRecipes();
    }
}
