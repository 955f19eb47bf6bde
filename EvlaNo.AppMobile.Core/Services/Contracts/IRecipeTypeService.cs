/*
 * Contract for listing recipe types and turning a single type id into its name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Models;
namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IRecipeTypeService
    {
        Task<List<RecipeType>> GetRecipeTypes();

        Task<string> GetRecipeTypeName(int typeId);
    }
}
