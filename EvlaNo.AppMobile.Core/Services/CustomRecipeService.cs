using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Autofac;

namespace EvlaNo.AppMobile.Core.Services
{
	public class CustomRecipeService : ICustomRecipeService
	{
		private ICacheService _cacheService;

		public CustomRecipeService()
		{
			_cacheService = App.Container.Resolve<ICacheService>();

			if (_cacheService == null)
			{
				throw new Exception("CustomRecipeService creation error : Mvx.GetSingleton<ICacheService>() is null");
			}
		}

		/// <summary>
		/// Returns the recipe's ID after saving, or -1 when recipe is null. An Id of -1 marks a
		/// recipe that has never been saved.
		/// </summary>
		public async Task<int> AddOrUpdateCustomRecipe(Recipe recipe)
		{
			if (recipe != null)
			{
				List<Recipe> customRecipes = await GetCustomRecipes();

				if (customRecipes == null)
				{
					customRecipes = new List<Recipe>();
				}

				// The caller's recipe object gets its new Id set directly, so it can be saved
				// again as an update.
				if (recipe.Id == -1)
				{
					// This recipe has never been saved, set a new ID and add it to the custom recipies list

					recipe.Id = await GetNewRecipeId();
					customRecipes.Add(recipe);
				}
				else
				{
					// The recipes has already been saved, find the previous version in the custom recipes list

					Recipe oldRecipe = customRecipes.Find(x => x.Id == recipe.Id);

					if (oldRecipe != null) // Previous found, replace the existing 
					{
						// The index is always found because oldRecipe came from this same list;
						// the Add branch below does not run.
						int index = customRecipes.IndexOf(oldRecipe);
						if (index != -1)
						{
							customRecipes[index] = recipe; // Replace old recipe by new recipe in the custom recipes list
						}
						else
						{
							customRecipes.Add(recipe);
						}
					}
					else // Previous version not found, this should not happen, but add the recipe to the list anyway
					{
						// A recipe whose Id is not in the list gets a fresh Id, so the Id the
						// caller had is not kept.
						recipe.Id = await GetNewRecipeId();
						customRecipes.Add(recipe);
					}

				}

				// Save custom recipes list locally
				await _cacheService.AddOrUpdateAsync<List<Recipe>>("CustomRecipesList", customRecipes, CacheMode.Device);

				return recipe.Id;
			}

			return -1;
		}
		
		/// <summary>
		/// Falls back to an empty list when nothing is stored, then marks favourites through the
		/// favourite recipe service.
		/// </summary>
		public async Task<List<Recipe>> GetCustomRecipes()
		{
			IFavoriteRecipeService favoriteRecipeService = App.Container.Resolve<IFavoriteRecipeService>();

			if (favoriteRecipeService == null)
			{
				throw new Exception("CustomRecipeService GetCustomRecipes error : Mvx.GetSingleton<IFavoriteRecipeService>() is null");
			}

			List<Recipe> customRecipes = await _cacheService.GetOrFetchAsync<List<Recipe>>("CustomRecipesList", () => Task.FromResult(new List<Recipe>()), CacheMode.Device);

			// The favourite service only sets IsFavorite while the user is connected.
			return await favoriteRecipeService.UpdateRelevantProperty(customRecipes);
		}

		public async Task<List<Recipe>> GetCustomRecipes(int typeId)
		{
			List<Recipe> recipes = await GetCustomRecipes();

			return recipes?.Where(x => x.TypeId == typeId).ToList();
		}

		public async Task<Recipe> GetCustomRecipe(int recipeId)
		{
			List<Recipe> recipesList = await GetCustomRecipes();
			return recipesList.Find(x => x.Id == recipeId);
		}

		public async Task DeleteCustomRecipe(int recipeId)
		{
			List<Recipe> customRecipes = await GetCustomRecipes();

			if (customRecipes != null)
			{
				customRecipes.RemoveAll(x => x.Id == recipeId);
				await _cacheService.AddOrUpdateAsync<List<Recipe>>("CustomRecipesList", customRecipes, CacheMode.Device);
			}
		}

		/// <summary>
		/// IDs are counted up from a stored counter that starts at 100000, so the first new recipe
		/// gets 100001, the next 100002. The counter is saved after each call, so IDs are not
		/// handed out twice even after recipes are deleted.
		/// </summary>
		private async Task<int> GetNewRecipeId()
		{
			int newRecipeId = -1;

			newRecipeId = await _cacheService.GetOrFetchAsync<int>("CustomRecipeLatestID", () => Task.FromResult(Configuration.Consts.CONST_CUSTOM_RECIPE_FIRST_ID), CacheMode.Device);
			newRecipeId++;

			await _cacheService.AddOrUpdateAsync<int>("CustomRecipeLatestID", newRecipeId, CacheMode.Device);

			return newRecipeId;
		}
	}
}
