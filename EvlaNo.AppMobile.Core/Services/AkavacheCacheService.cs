/*
 * Wraps Akavache's static blob caches behind ICacheService, mapping each CacheMode to one of those
 * caches through GetCache. Every public operation first clears the shutdown flag and then stores,
 * reads, fetches or invalidates entries in the chosen cache. Shutdown empties the device, secure
 * and user-account caches but leaves the in-memory cache alone. The flag never blocks a call; the
 * next operation simply clears it.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;
using Splat;

namespace EvlaNo.AppMobile.Core.Services
{
	public class AkavacheCacheService : ICacheService
	{
		private bool _isShutdown;

		public AkavacheCacheService()
		{
			// The application name is set before initializing so the caches are created under that
			// name.
			BlobCache.ApplicationName = "EvlaNo.AppMobile";
			BlobCache.EnsureInitialized();
		}

        public async Task AddOrUpdateAsync<T>(string key, T value, CacheMode cacheMode) { if (_isShutdown) Resume();
#pragma warning disable WIDE3004 // Potential deadlock due to incorrect 'await' usage 
			await GetCache(cacheMode).InsertObject(key, value).GetAwaiter();
#pragma warning restore WIDE3004 // Potential deadlock due to incorrect 'await' usage 
        }

        /// <summary>
        /// Gets the first value the cache observable emits; if it completes without one, the result
        /// is default(T).
        /// </summary>
        public async Task<T> GetOrFetchAsync<T>(string key, Func<Task<T>> fetch, CacheMode cacheMode) { if (_isShutdown) Resume();
#pragma warning disable WIDE3004 // Potential deadlock due to incorrect 'await' usage 
			return await GetCache(cacheMode).GetOrFetchObject(key, fetch).FirstOrDefaultAsync().GetAwaiter();
#pragma warning restore WIDE3004 // Potential deadlock due to incorrect 'await' usage 
        }

        /// <summary>
        /// cacheDuration is in seconds; for example, 300 sets the expiration five minutes after
        /// this call, not after the fetch finishes.
        /// </summary>
        public async Task<T> GetOrFetchWithExpirationAsync<T>(string key, Func<Task<T>> fetch, CacheMode cacheMode, int cacheDuration) { if (_isShutdown) Resume();
            DateTimeOffset dateExpiration = DateTimeOffset.Now.AddSeconds(cacheDuration);
#pragma warning disable WIDE3004 // Potential deadlock due to incorrect 'await' usage 
			return await GetCache(cacheMode).GetOrFetchObject(key, fetch, dateExpiration).FirstOrDefaultAsync().GetAwaiter();
#pragma warning restore WIDE3004 // Potential deadlock due to incorrect 'await' usage 
        }

        public async Task Delete(string key, CacheMode cacheMode) { if (_isShutdown) Resume();
			await GetCache(cacheMode).Invalidate(key).GetAwaiter();
        }

        public async Task DeleteAll(CacheMode cacheMode) { if (_isShutdown) Resume();
			await GetCache(cacheMode).InvalidateAll().GetAwaiter();
        }

        public async Task Shutdown()
	    {
			await BlobCache.LocalMachine.InvalidateAll().GetAwaiter();
	        await BlobCache.Secure.InvalidateAll().GetAwaiter();
	        await BlobCache.UserAccount.InvalidateAll().GetAwaiter();
            // The flag is set only after all three caches have been emptied, so if one
            // invalidation throws, it stays false.
            _isShutdown = true;
		}

	    public void Resume()
	    {
	        _isShutdown = false;
	    }

		/// <summary>
		/// Unknown enum values, such as an integer cast to CacheMode, throw
		/// ArgumentOutOfRangeException instead of falling back to a cache.
		/// </summary>
		private static IBlobCache GetCache(CacheMode mode)
		{
			switch (mode)
			{
				case CacheMode.Device:
					return BlobCache.LocalMachine;
				case CacheMode.InMemory:
					return BlobCache.InMemory;
				case CacheMode.Secure:
					return BlobCache.Secure;
				case CacheMode.User:
					return BlobCache.UserAccount;
				default:
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
			}
		}	
	}
}
