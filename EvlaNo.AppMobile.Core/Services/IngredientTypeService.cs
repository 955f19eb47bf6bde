/*
 * Derives the ingredient categories from the API's product category list. The full list is
 * fetched, the entry named exactly "Ingredients" is found, and the categories whose ids appear in
 * its ChildIds are returned. Name lookup is built on that filtered list, so each lookup triggers a
 * fresh fetch. Failures end in an empty list or a fallback label rather than an exception, as long
 * as the error is an ApiException.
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
    public class IngredientTypeService : WebClientServiceBase, IIngredientTypeService
    {
        private readonly Uri _baseUri;

        public IngredientTypeService()
        {
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
        }
        public async Task<List<IngredientType>> GetIngredientTypes()
        {
            var productTypes = await GetProductTypesListFromApi();
            // The match is exact and case-sensitive; when no such entry exists, the result is an
            // empty list.
            var ingredient = productTypes.Find(x => "Ingredients".Equals(x.Name));
            if (ingredient?.ChildIds != null && ingredient.ChildIds.Count > 0)
            {
                // Example: if "Ingredients" has ChildIds [4, 9], the categories with Id 4 and 9
                // are returned in API order, and the parent itself is left out unless it lists its
                // own id.
                return productTypes.FindAll(x => ingredient.ChildIds.Contains(x.Id));
            }
            return new List<IngredientType>();
        }

        public async Task<string> GetIngredientTypeName(int id)
        {
            foreach (var ingredientType in await GetIngredientTypes())
            {
                if (ingredientType != null && ingredientType.Id == id)
                {
                    return ingredientType.Name;
                }
            }
            Console.WriteLine("BTM : Ingredient Type " + " with id " + id + " can not be found.");
            // Unknown ids fall back to the generic ingredients title, so a caller gets a label
            // rather than null when nothing matches.
            return Labels.MyIngredientsTitle;
        }
        
        /// <summary>
        /// Null responses, empty lists and ApiException all yield an empty list; other exceptions
        /// propagate to the caller.
        /// </summary>
        private async Task<List<IngredientType>> GetProductTypesListFromApi()
        {
            try
            {
                var actionUri = new Uri(_baseUri, "api/{0}/http/products/cat");
                var result = await Get<List<IngredientType>>(actionUri.ToString(),true);
                if (result != null)
                {
                    if (result.Count > 0)
                    {
                        return result;
                    }
                    Console.WriteLine("BTM : Aucun Product Type n'a été récupéré.");
                }
                else
                {
                    Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des Product Types.");
                }
            }
            catch(ApiException e)
            {
                Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des Product Type.");
                e.LogErrorAndInformUser();
            }
            return new List<IngredientType>();
        }
    }
}
