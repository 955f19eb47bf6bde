/*
 * Fetches the recipe categories from the API and turns a category id into its display name. Name
 * lookup calls GetRecipeTypes each time, so every lookup is a fresh request. Failures end in an
 * empty list or a fallback title.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;

namespace EvlaNo.AppMobile.Core.Services
{
    public class RecipeTypeService : WebClientServiceBase, IRecipeTypeService
    {
        private readonly Uri _baseUri;

        public RecipeTypeService()
        {
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
        } 

        public async Task<List<RecipeType>> GetRecipeTypes()
        {
            try
            {
                // Null responses, empty lists and ApiException all fall through to the empty list
                // below; other exceptions propagate.
                var actionUri = new Uri(_baseUri, "api/{0}/http/recipes/cat");
                var result = await Get<List<RecipeType>>(actionUri.ToString(),true);
                if (result != null)
                {
                    if (result.Count > 0)
                    {
                        return result;
                    }
                    Console.WriteLine("BTM : Aucun Recipe Type n'a été récupéré.");
                }
                else
                {
                    Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des Recipe Types.");
                }
            }
            catch(ApiException e)
            {
                Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des Recipe Type.");
                e.LogErrorAndInformUser();
            }
            return new List<RecipeType>();
        }

        public async Task<string> GetRecipeTypeName(int id)
        {
            foreach (var recipeType in await GetRecipeTypes())
            {
                // The first matching entry wins, and null entries in the response are skipped.
                if (recipeType != null && recipeType.Id == id)
                {
                    return recipeType.Name;
                }
            }
            Console.WriteLine("BTM : Recipe Type " + " with id " + id + " can not be found.");
            // Returned when the id is absent or the fetch failed, so callers get a title rather
            // than null.
            return Labels.MyRecipesTitle;
        }
    }
}
