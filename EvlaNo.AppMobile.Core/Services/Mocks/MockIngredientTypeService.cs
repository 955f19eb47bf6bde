/*
 * Serves five fixed ingredient types with French names from memory, and finds a type's name from
 * its id by scanning that list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;

namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    public class MockIngredientTypeService : IIngredientTypeService
    {        

        public async Task<List<IngredientType>> GetIngredientTypes()
        {
            // Awaits an already completed task, so the method finishes synchronously and builds a
            // new list on every call.
            await Task.FromResult(0);
            return new List<IngredientType>()
            {
                new IngredientType() { Id=1, Name ="Huiles nourrissantes" },
                new IngredientType() { Id=2, Name ="Senteurs" },
                new IngredientType() { Id=3, Name ="Actifs" },
                new IngredientType() { Id=4, Name ="Textures" },
                new IngredientType() { Id=5, Name ="Couleurs" }
            };
        }

        public async Task<string> GetIngredientTypeName(int id)
        {
            // Linear scan over a freshly built list; for example, id 3 returns "Actifs".
            foreach (IngredientType ingredientType in await this.GetIngredientTypes())
            {
                if(ingredientType != null && ingredientType.Id == id)
                {
                    return ingredientType.Name;
                }
            }

            // Any id outside 1 to 5, such as 9, yields this resource label instead of throwing.
            return Resources.Labels.MyIngredientsTitle;
        }

    }
}
