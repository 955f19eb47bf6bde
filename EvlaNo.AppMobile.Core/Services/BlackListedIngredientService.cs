/*
 * Tracks the user's blacklisted ingredients on top of RelevantItemService, which holds the
 * relevant item IDs. The constructor sets the base class's cache key and toggle endpoint.
 * GetRelevantsItems keeps only the full ingredients whose IDs are in that set.
 * UpdateRelevantProperty marks ingredients in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Services
{
   public class BlackListedIngredientService : RelevantItemService<Ingredient>, IBlacklistedIngredientService
    {
        public BlackListedIngredientService()
        {
            _akavacheIdentifier = "BlackListedsIngredientsList";
            _apiPath = "/api/{0}/http/shop/blacklist/toggle";
        }

        public override async Task<List<Ingredient>> GetRelevantsItems()
        {
            var ingredientService =
                (App.Container.Resolve(typeof(IIngredientService))) as IIngredientService;
            if (ingredientService == null)
            {
                throw new Exception("BlackListedIngredientService GetFavoritesItems error : Mvx.GetSingleton<IIngredientService>() is null");
            }
            var ingredients = await ingredientService.GetAllIngredients();
            var blacklistedsItemId = await GetRelevantsItemIds();
            // Result order follows the full ingredient list; for example, ingredients with IDs 1,
            // 2 and 3 and blacklisted IDs {3, 1} give ingredients 1 and 3.
            return ingredients.Where(x => blacklistedsItemId.Contains(x.Id)).ToList();
        }

        public override async Task<List<Ingredient>> UpdateRelevantProperty(List<Ingredient> items)
        {
            // When the user is not connected, the items come back untouched and keep whatever
            // IsBlackListed values they already had.
            if (_userService.IsConnected)
            {
                var blacklistedsIngredientIds = await GetRelevantsItemIds();
                foreach (var item in items)
                {
                    item.IsBlackListed = blacklistedsIngredientIds.Contains(item.Id);
                }
            }
            return items;
        }
    }
}
