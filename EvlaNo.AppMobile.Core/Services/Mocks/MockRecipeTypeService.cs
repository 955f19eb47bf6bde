namespace EvlaNo.AppMobile.Core.Services.Mocks
{
    using EvlaNo.AppMobile.Core.Models;
    using EvlaNo.AppMobile.Core.Resources;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class MockRecipeTypeService : Contracts.IRecipeTypeService
    {
        public async Task<List<RecipeType>> GetRecipeTypes()
        {
            // Awaiting a completed task keeps the method asynchronous without doing any real I/O.
            await Task.FromResult(0);
            return new List<RecipeType>
            {
                new RecipeType{ Id = 1, Name = "Soins visage" },
                new RecipeType{ Id = 2, Name = "Soins cheveux" },
                new RecipeType{ Id = 3, Name = "Corps & Hygiène" },
                new RecipeType{ Id = 4, Name = "Maquillage" }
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

            // An unknown id, for example 7, returns the recipe list title label rather than
            // throwing.
            return Labels.MyRecipesTitle;
        }
    }
}
