// Stand-in for Akavache (not served here): only the members EvlaNo calls. Values are stored as
// Json.NET text, written with the JsonSerializerSettings registered in Splat's Locator.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Splat;

namespace Akavache
{
    public static class JsonSerializationMixin
    {
        public static IObservable<Unit> InsertObject<T>(this IBlobCache blobCache, string key, T value, DateTimeOffset? absoluteExpiration = null)
        {
            byte[] data;
            try
            {
                data = Serialize(value);
            }
            catch (Exception ex)
            {
                return Observable.Throw<Unit>(ex);
            }
            return blobCache.Insert(key, data, absoluteExpiration);
        }

        public static IObservable<T> GetObject<T>(this IBlobCache blobCache, string key)
        {
            return blobCache.Get(key).Select(Deserialize<T>);
        }

        public static IObservable<T> GetOrFetchObject<T>(this IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null)
        {
            return GetOrFetch(blobCache, key, fetchFunc, absoluteExpiration).ToObservable();
        }

        /// <summary>
        /// Concurrent calls for a missing key each run fetchFunc here, unlike Akavache, which
        /// shares one in-flight fetch per key.
        /// </summary>
        private static async Task<T> GetOrFetch<T>(IBlobCache blobCache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration)
        {
            try
            {
                return await blobCache.GetObject<T>(key);
            }
            catch (KeyNotFoundException)
            {
            }
            T value = await fetchFunc();
            await blobCache.InsertObject(key, value, absoluteExpiration);
            return value;
        }

        private static JsonSerializer CreateSerializer()
        {
            JsonSerializerSettings settings = Locator.Current.GetService<JsonSerializerSettings>()
                ?? JsonConvert.DefaultSettings?.Invoke()
                ?? new JsonSerializerSettings();
            return JsonSerializer.Create(settings);
        }

        private static byte[] Serialize<T>(T value)
        {
            using (StringWriter writer = new StringWriter())
            {
                CreateSerializer().Serialize(writer, value, typeof(T));
                return Encoding.UTF8.GetBytes(writer.ToString());
            }
        }

        private static T Deserialize<T>(byte[] data)
        {
            using (StringReader reader = new StringReader(Encoding.UTF8.GetString(data ?? new byte[0])))
            {
                return (T)CreateSerializer().Deserialize(reader, typeof(T));
            }
        }
    }
}
