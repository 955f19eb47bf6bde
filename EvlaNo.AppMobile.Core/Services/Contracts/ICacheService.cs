using System;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Services.Core;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    /// <summary>
    /// Key/value cache whose store is chosen per call by CacheMode.
    /// </summary>
    public interface ICacheService
    {
        Task AddOrUpdateAsync<T>(string key, T value, CacheMode cacheMode);

        Task<T> GetOrFetchAsync<T>(string key, Func<Task<T>> fetch, CacheMode cacheMode);

        /// <summary>
        /// cacheDuration is in seconds.
        /// </summary>
        Task<T> GetOrFetchWithExpirationAsync<T>(string key, Func<Task<T>> fetch, CacheMode cacheMode, int cacheDuration);

        Task Delete(string key, CacheMode cacheMode);

        Task DeleteAll(CacheMode cacheMode);

        Task Shutdown();

        void Resume();
    }
}
