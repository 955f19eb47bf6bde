/*
 * Keeps the user's prepared recipes in the device cache under one list key and issues their ids
 * from a separate counter key. Every change reads the whole list through GetPreparedRecipes, edits
 * it in memory and writes the whole list back. As a result, the stored list ends up in the
 * newest-first order that the read imposes. Nothing here calls the API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;

namespace EvlaNo.AppMobile.Core.Services
{
    public class PreparedRecipeService : IPreparedRecipeService
    {
        private ICacheService _cacheService;

        public PreparedRecipeService()
        {
            // Resolved from the Autofac container during construction, so App.Container must
            // already be built.
            _cacheService = App.Container.Resolve<ICacheService>();
            if (_cacheService == null)
            {
                throw new Exception("PreparedRecipeService creation error : Mvx.GetSingleton<ICacheService>() is null");
            }
        }
        
        public async Task AddOrUpdatePreparedRecipe(PreparedRecipe preparedRecipe)
        {
            if (preparedRecipe != null)
            {
                var preparedRecipesList = await GetPreparedRecipes() ?? new List<PreparedRecipe>();
                // An already stored recipe replaces its entry; a new one (-1) gets a fresh id
                // and is appended.
                int index = preparedRecipesList.FindIndex(x => x.PreparedId == preparedRecipe.PreparedId);
                if (index != -1)
                {
                    preparedRecipesList[index] = preparedRecipe;
                }
                else
                {
                    preparedRecipe.PreparedId = await GetNewRecipeId();
                    preparedRecipesList.Add(preparedRecipe);
                }
                // The complete list replaces the cached one; a null recipe leaves the cache
                // untouched.
                await _cacheService.AddOrUpdateAsync("PreparedRecipesList", preparedRecipesList, CacheMode.Device);
            }
        }

        public async Task<List<PreparedRecipe>> GetPreparedRecipes()
        {
            // On first use the cache has no entry, so the factory supplies an empty list.
            var recipes = await _cacheService.GetOrFetchAsync("PreparedRecipesList",
                () => Task.FromResult(new List<PreparedRecipe>()), CacheMode.Device);

            // Sorted by newest preparation first.
            return recipes.OrderByDescending(r => r.PreparationDateTime).ToList();
        }

        public async Task DeletePreparedRecipe(int preparedId)
        {
            var preparedRecipes = await GetPreparedRecipes();
            if (preparedRecipes != null)
            {
                // Removes every entry with that id; an unknown id still rewrites the list
                // unchanged.
                preparedRecipes.RemoveAll(x => x.PreparedId == preparedId);
                await _cacheService.AddOrUpdateAsync("PreparedRecipesList", preparedRecipes, CacheMode.Device);
            }
        }
        
        private async Task<int> GetNewRecipeId()
        {
            int newPreparedRecipeId = -1;
            // The counter starts at 0 when absent, so the first id issued is 1 and the next is 2.
            // Because the counter is stored apart from the list and only ever incremented here,
            // deletions never lead to an id being issued again.
            newPreparedRecipeId =await _cacheService.GetOrFetchAsync("PreparedRecipeLatestID", () => Task.FromResult(0), CacheMode.Device);
            newPreparedRecipeId++;
            await _cacheService.AddOrUpdateAsync("PreparedRecipeLatestID", newPreparedRecipeId, CacheMode.Device);
            return newPreparedRecipeId;
        }
    }
}
