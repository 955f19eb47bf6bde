/*
 * Base class for services that track a per-user set of items by id. The ids live in the device
 * cache under _akavacheIdentifier, while ToggleRelevantState asks the server at _apiPath to switch
 * one item's state. Derived classes must assign both strings, since the base constructor leaves
 * them unset, and must implement loading full items and marking a list. The cached ids and the
 * server toggle are updated independently, so keeping them in step requires calling both.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Exceptions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;

namespace EvlaNo.AppMobile.Core.Services
{
    public abstract class RelevantItemService<T> : WebClientServiceBase, IRelevantItemService<T>
    {
        protected ICacheService _cacheService;
        protected IUserService _userService;
        /// <summary>
        /// Cache key for the id list; a derived class must set it before any cache call.
        /// </summary>
        protected string _akavacheIdentifier;
        
        private readonly Uri _baseUri;
        protected string _apiPath;

        public RelevantItemService()
        {
            _cacheService = App.Container.Resolve<ICacheService>();
            if (_cacheService == null)
            {
                throw new Exception("RelevantItemService creation error : Mvx.GetSingleton<ICacheService>() is null");
            }
            _userService = App.Container.Resolve<IUserService>();
            if (_userService == null)
            {
                throw new Exception("RelevantItemService creation error : Mvx.GetSingleton<IUserService>() is null");
            }
            _baseUri = new Uri(Configuration.Consts.CONST_API_BASE_URI);
        }

        public abstract Task<List<T>> GetRelevantsItems();

        public Task<bool> AddItemToRelevants(int itemId)
        {
            return AddOrRemoveRelevant(itemId, true);
        }
        
        public Task<bool> RemoveItemFromRelevants(int itemId)
        {
            return AddOrRemoveRelevant(itemId, false);
        }
        
        private async Task<bool> AddOrRemoveRelevant(int itemId, bool add)
        {
            // Ids of zero or below are rejected with false and leave the cache untouched.
            if (itemId > 0)
            {
                // The stored list is read on each call and starts empty when nothing has been
                // cached yet.
                var relevantItemIds = await GetRelevantsItemIds() ?? new List<int>();
                if (add)
                {
                    if (!relevantItemIds.Contains(itemId))
                    {
                        relevantItemIds.Add(itemId);
                    }
                }
                else
                {
                    if (relevantItemIds.Contains(itemId))
                    {
                        relevantItemIds.Remove(itemId);
                    }
                }
                // The list is written back even when unchanged: adding 7 to [3, 7] stores [3, 7]
                // and still returns true.
                await _cacheService.AddOrUpdateAsync(_akavacheIdentifier, relevantItemIds, CacheMode.Device);
                return true;
            }
            return false;
        }

        public Task<List<int>> GetRelevantsItemIds()
        {
            return _cacheService.GetOrFetchAsync(_akavacheIdentifier,
                () => Task.FromResult(new List<int>()), CacheMode.Device);
        }

        public async Task<bool?> ToggleRelevantState(int itemId)
        {
            try
            {
                // Sends a GET to _apiPath/itemId and returns the server's boolean; null signals
                // that an ApiException was caught.
                var actionUri = new Uri(_baseUri, _apiPath + "/" + itemId);
                return await Get<bool>(actionUri.ToString(),false);
            }
            catch (ApiException e)
            {
                Console.WriteLine("BTM : Une erreur est survenue lors du switch : " + _apiPath + "/" + itemId);
                e.LogErrorAndInformUser();
            }

            return null;
        }

        /// <summary>
        /// Derived classes decide how the cached ids mark each item in the given list.
        /// </summary>
        public abstract Task<List<T>> UpdateRelevantProperty(List<T> items);
    }
}
