/*
 * English-named counterpart of the French mock, with the same four ids. An unknown id raises an
 * exception instead of falling back to a label.
 */
namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    using EvlaNo.AppMobile.Core.Models;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class MockRecipeTypeServiceUS : Contracts.IRecipeTypeService
    {
        public async Task<List<RecipeType>> GetRecipeTypes()
        {
            // The already completed task only gives the async method something to await.
            await Task.FromResult(0);
            return new List<RecipeType>
            {
                new RecipeType{ Id = 1, Name = "Skincare" },
                new RecipeType{ Id = 2, Name = "Haircare" },
                new RecipeType{ Id = 3, Name = "Bath&Body" },
                new RecipeType{ Id = 4, Name = "Make-up" }
            };
        }

        public async Task<string> GetRecipeTypeName(int id)
        {
            var recipeTypes = await GetRecipeTypes();
            foreach (var recipeType in recipeTypes)
            {
                if (recipeType != null && recipeType.Id == id)
                {
                    return recipeType.Name;
                }
            }

            // For example, id 5 matches no entry, so the caller receives a general Exception
            // naming that id.
            throw new Exception("Recipe Type  with id " + id + " can not be found.");
        }
    }
}
