/*
 * Serves five fixed ingredient types with English names from memory, and finds a type's name from
 * its id by scanning that list, failing when no entry matches.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    public class MockIngredientTypeServiceUS : IIngredientTypeService
    {
        public async Task<List<IngredientType>> GetIngredientTypes()
        {
            // The awaited task is already complete, so nothing is deferred and each call builds a
            // new list.
            await Task.FromResult(0);
            return new List<IngredientType>()
            {
                new IngredientType() { Id=1, Name ="Nourishing oils" },
                new IngredientType() { Id=2, Name ="Floral waters" },
                new IngredientType() { Id=3, Name ="Actives" },
                new IngredientType() { Id=4, Name ="Textures" },
                new IngredientType() { Id=5, Name ="Colors" }
            };
        }

        public async Task<string> GetIngredientTypeName(int id)
        {
            // Returns the first matching name; for example, id 2 gives "Floral waters".
            foreach (IngredientType ingredientType in await this.GetIngredientTypes())
            {
                if (ingredientType != null && ingredientType.Id == id)
                {
                    return ingredientType.Name;
                }
            }

            // An unmatched id such as 9 throws a plain Exception rather than returning a default,
            // so callers must pass 1 to 5 or catch it.
            throw new Exception("Ingredient Type  with id "+ id + " can not be found.");
        }
    }
}
