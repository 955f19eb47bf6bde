/*
 * Lists favourite recipes and flags loaded recipes as favourites, using RelevantItemService with
 * its own cache key. Items are matched against the IDs from GetRelevantsItemIds.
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
	public class FavoriteRecipeService : RelevantItemService<Recipe>, IFavoriteRecipeService
	{
		public FavoriteRecipeService()
		{
			_akavacheIdentifier = "FavoritesRecipesList";
		}

		public override async Task<List<Recipe>> GetRelevantsItems()
		{
			IRecipeService recipeService = App.Container.Resolve<IRecipeService>();

			if (recipeService == null)
			{
				throw new Exception("FavoriteRecipeService GetFavoritesItems error : Mvx.GetSingleton<IRecipeService>() is null");
			}

			// GetAllRecipes is called with false, and only recipes whose ID is in the favourite
			// list are kept, in catalogue order.
			List<Recipe> recipes = await recipeService.GetAllRecipes(false);
			List<int> favoritesItemId = await GetRelevantsItemIds();
			return recipes.Where(x => favoritesItemId.Contains(x.Id)).ToList();
		}

		public override async Task<List<Recipe>> UpdateRelevantProperty(List<Recipe> items)
		{
			// Set favorites from cached favorites
			if (_userService.IsConnected)
			{
				List<int> favoriteRecipeIds = await GetRelevantsItemIds(); // Favorites
				// Only matching recipes are set to true; the others keep whatever IsFavorite value
				// they already had.
				foreach (Recipe recipe in items.Where(x => favoriteRecipeIds.Contains(x.Id)))
				{
					recipe.IsFavorite = true;
				}
			}

			return items;
		}
	}
}
