using EvlaNo.AppMobile.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// GetIngredientTypes returns every type at once; GetIngredientTypeName looks up a single type
    /// by its int id and returns only the name.
    /// </summary>
    public interface IIngredientTypeService
    {
        /// <summary>
        /// Gets all ingredient types.
        /// </summary>
        /// <returns>A list of ingredient type.</returns>
        Task<List<IngredientType>> GetIngredientTypes();

        /// <summary>
        /// Get name of type based on given ID
        /// </summary>
        /// <param name="id">Ingredient type id</param>
        /// <returns>Ingredient type name</returns>
        Task<string> GetIngredientTypeName(int id);
    }
}
