/*
 * Lists favourite ingredients and marks loaded ingredients as favourites, building on
 * RelevantItemService with its own cache key and API path. Both methods match ingredients against
 * the IDs returned by GetRelevantsItemIds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Autofac;

namespace EvlaNo.AppMobile.Core.Services
{
	public class FavoriteIngredientService : RelevantItemService<Ingredient>, IFavoriteIngredientService
	{
		public FavoriteIngredientService()
		{
			_akavacheIdentifier = "FavoritesIngredientsList";
			_apiPath = "/api/{0}/http/shop/wishlist/toggle";
		}

		public override async Task<List<Ingredient>> GetRelevantsItems()
		{
			IIngredientService ingredientService = App.Container.Resolve<IIngredientService>();

			if (ingredientService == null)
			{
				throw new Exception("FavoriteIngredientService GetFavoritesItems error : Mvx.GetSingleton<IIngredientService>() is null");
			}

			List<Ingredient> ingredients = await ingredientService.GetAllIngredients();
			List<int> favoritesItemId = await GetRelevantsItemIds();
			// Keeps catalogue order, and favourite IDs with no matching ingredient in the
			// catalogue are dropped.
			return ingredients.Where(x => favoritesItemId.Contains(x.Id)).ToList();
		}

		public override async Task<List<Ingredient>> UpdateRelevantProperty(List<Ingredient> items)
		{
			// Set favorites from cached favorites
			if (_userService.IsConnected)
			{
				List<int> favoritesIngredientIds = await GetRelevantsItemIds(); // Favorites
				foreach (Ingredient ingredient in items)
				{
					// Assigns true or false to every item, so an ingredient no longer in the ID
					// list is cleared here; when the user is not connected the items are returned
					// untouched.
					ingredient.IsFavorite = favoritesIngredientIds.Contains(ingredient.Id);
				}
			}

			return items;
		}
	}
}
