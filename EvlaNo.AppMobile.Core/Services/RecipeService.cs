/*
 * Loads recipes from the API and, for a connected user, marks favorites and puts the user's custom
 * recipes first. GetRecipesFromApi is the single fetch point: it builds the URL from a type id,
 * wraps each recipe's Content as HTML and derives TypeId. The public methods add user state on top
 * of that result, and SearchRecipes filters the full list by name. The user, custom-recipe and
 * favorite services are resolved when the service is created, and construction throws if any of
 * them is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
    public class RecipeService : WebClientServiceBase, IRecipeService
    {
        private readonly Uri _baseUri;
        private IUserService _userService;
        private ICustomRecipeService _customRecipeService;
        private IFavoriteRecipeService _favoriteRecipeService;
        public RecipeService()
        {
            _userService = App.Container.Resolve<IUserService>();
            if (_userService == null)
            {
                throw new Exception("MockRecipeService creation error : Mvx.GetSingleton<IUserService>() is null");
            } 
            _customRecipeService = App.Container.Resolve<ICustomRecipeService>();
            if (_customRecipeService == null)
            {
                throw new Exception(
                    "MockRecipeService creation error : Mvx.GetSingleton<ICustomRecipeService>() is null");
            }

            _favoriteRecipeService = App.Container.Resolve<IFavoriteRecipeService>();
            if (_favoriteRecipeService == null)
            {
                throw new Exception(
                    "MockRecipeService GetRecipesByType error : Mvx.GetSingleton<IFavoriteRecipeService>() is null");
            }

            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
        }
        /// <summary>
        /// Favorite marking and custom recipes depend on IsConnected; for a guest, the raw API list
        /// is returned.
        /// </summary>
        public async Task<List<Recipe>> GetRecipesByType(int recipeTypeId, bool withCustoms)
        {
            var recipesList = await GetRecipesFromApi(recipeTypeId) ?? new List<Recipe>();
            if (_userService.IsConnected)
            {
                await _favoriteRecipeService.UpdateRelevantProperty(recipesList);
                
                if (withCustoms)
                {
                    var customRecipesList = await _customRecipeService.GetCustomRecipes(recipeTypeId) ?? new List<Recipe>();

                    if(customRecipesList.Count>0)
                    {
                        // Custom recipes of the same type are placed before the API recipes and
                        // keep their own order.
                        recipesList.InsertRange(0,customRecipesList);
                    }
                }
            }
            return recipesList;
        }

        private async Task<List<Recipe>> GetRecipesFromApi(int recipeTypeId)
        {
            try
            {
                Uri actionUri;
                // -1 selects the unfiltered recipes endpoint; any other value is appended as a
                // category id.
                if (recipeTypeId == -1)
                {
                    actionUri = new Uri(_baseUri, "api/{0}/http/recipes");
                }
                else
                {
                    actionUri = new Uri(_baseUri, "api/{0}/http/recipes/cat/" + recipeTypeId);
                }
                var result = await Get<List<Recipe>>(actionUri.ToString(),true);
                if (result != null)
                {
                    if (result.Count > 0)
                    {
                        foreach (var recipe in result)
                        {
                            if (recipe != null)
                            {
                                // The raw HTML in Content is wrapped so it can feed a WebView
                                // directly.
                                recipe.Description = new HtmlWebViewSource
                                {
                                    Html = recipe.Content
                                };
                                // Only the first entry of TypeIdContainer counts: ["12", "5"]
                                // gives TypeId 12 and ["abc"] gives -1, while a null or empty
                                // container leaves TypeId as deserialized.
                                if (recipe.TypeIdContainer?.Count > 0)
                                {
                                    if (int.TryParse(recipe.TypeIdContainer[0], out var id))
                                    {
                                        recipe.TypeId = id;
                                    }
                                    else
                                    {
                                        recipe.TypeId = -1;
                                    }
                                }
                            }
                        }
                        return result;
                    }

                    Console.WriteLine("BTM : Aucune recette n'a été récupérée. recipeTypeId : " + recipeTypeId);
                }
                else
                {
                    Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des recettes. recipeTypeId : " + recipeTypeId);
                }
            }
            catch (ApiException e)
            {
                Console.WriteLine("BTM : Une erreur est survenue lors de la récupération des recettes. recipeTypeId : " + recipeTypeId);
                e.LogErrorAndInformUser();
            }
            // Null responses, empty results and ApiException all end here with an empty list;
            // other exceptions propagate.
            return new List<Recipe>();
        }
        
        public async Task<List<Recipe>> SearchRecipes(string searchText)
        {
            // The search runs over the full list, custom recipes included, and refetches it on
            // every call.
            var allRecipes = await GetAllRecipes(true);
            if (string.IsNullOrWhiteSpace(searchText))
            {
                return allRecipes.OrderBy(m => m.Name).ToList();
            }

            // The query and each name go through the same RemoveDiacriticsAndCase call, so
            // Contains compares like with like; null recipes and recipes with a null name are
            // skipped.
            searchText = searchText.RemoveDiacriticsAndCase();
            return allRecipes.Where(x => x != null && x.Name != null && x.Name.RemoveDiacriticsAndCase().Contains(searchText)).ToList().OrderBy(m => m.Name).ToList();
        }

        public async Task<List<Recipe>> GetAllRecipes(bool withCustoms)
        {
            // Same enrichment as GetRecipesByType, but over the unfiltered list and every custom
            // recipe rather than one type.
            var recipesList = await GetRecipesFromApi(-1) ?? new List<Recipe>();
            if (_userService.IsConnected)
            {
                await _favoriteRecipeService.UpdateRelevantProperty(recipesList);
                
                if (withCustoms)
                {
                    var customRecipesList = await _customRecipeService.GetCustomRecipes() ?? new List<Recipe>();
                    if(customRecipesList.Count>0)
                    {
                        recipesList.InsertRange(0,customRecipesList);
                    }
                }
            }
            return recipesList;
        }

        public async Task<List<Recipe>> GetMyOwnRecipes()
        {
            var myOwnRecipes = new List<Recipe>();

            // Custom recipes come first, then favorites from the relevant-items service. No
            // connection check is made here, and the two lists are joined without removing
            // duplicates.
            myOwnRecipes.AddRange(await _customRecipeService.GetCustomRecipes());
            myOwnRecipes.AddRange(await _favoriteRecipeService.GetRelevantsItems());
            
            return myOwnRecipes;
        }
    }
}
