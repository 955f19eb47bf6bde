using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Extensions
{
    /// <summary>
    /// Helper pour la communication API
    /// </summary>
    internal static class HttpExtensions
    {
        /// <summary>
        /// Matched exactly against Content-Encoding values, so case must match.
        /// </summary>
        private const string _gzipName = "gzip";

        /// <summary>
        /// Lit et deserialize automatiquement le contenu de la réponse
        /// </summary>
        /// <typeparam name="T">Type de retour</typeparam>
        /// <param name="content">contenu</param>
        /// <returns>résultat désérialisé ou default</returns>
        public static async Task<T> ReadAsAsync<T>(this HttpContent content) => 
            await ReadAsAsync<T>(content, null);

        /// <summary>
        /// Lit et deserialize automatiquement le contenu de la réponse
        /// </summary>
        /// <typeparam name="T">Type de retour</typeparam>
        /// <param name="content">contenu</param>
        /// <param name="requestURI">uri de la requête optionnelle</param>
        /// <returns>résultat désérialisé ou default</returns>
        public static async Task<T> ReadAsAsync<T>(this HttpContent content, string requestURI)
        {
            // vérification décompression
            bool isGzip = content.Headers.ContentEncoding.Any(ce => ce == _gzipName);

            // recup string
            string resultString = isGzip ?
                await GetGzipContent(content) :
                await content.ReadAsStringAsync();

            // tenter de deserializer
            return (resultString != null && resultString != "null") ?
                JsonConvert.DeserializeObject<T>(resultString) : GetDefault<T>();
        }

        /// <summary>
        /// Lit un contenu decompressé en gzip
        /// http://stackoverflow.com/questions/31071545/net-http-contentclient-not-decoding-gzip
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static async Task<string> GetGzipContent(this HttpContent content)
        {
            // recup stream gzip
            var responseStream = await content.ReadAsStreamAsync();

            // decompresser
            using (var stream = new System.IO.Compression.GZipStream(
                responseStream, System.IO.Compression.CompressionMode.Decompress))
            using (var sr = new StreamReader(stream))
            {
                // Decoded with StreamReader defaults (UTF-8 unless a byte order mark says
                // otherwise).
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Transforme l'objet dataasjsoncontent
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static StringContent AsJsonContent(this object data)
        {
            // Null data gives null content, so callers send no body.
            if (data == null) return null;
            var json = JsonConvert.SerializeObject(data);
            return new StringContent(json, Encoding.UTF8, "application/json");
        }

        /// <summary>
        /// Constructeur un type sans paramétrage
        /// https://stackoverflow.com/questions/1227454/what-is-the-purpose-of-a-default-constructor-in-c
        /// </summary>
        /// <typeparam name="T">type</typeparam>
        /// <returns>instance avec constructeur sans parametre</returns>
        public static T GetDefault<T>()
        {
            // creer une instance vide pas null helas 
            if (typeof(System.Collections.IEnumerable).IsAssignableFrom(typeof(T)))
            {
                // Only List, IList and IEnumerable generics are mapped to a new List, e.g.
                // IEnumerable<int> gives an empty List<int>.
                if (typeof(T).GetTypeInfo().IsGenericType)
                {
                    // create list type of generic
                    var generic = typeof(T).GetGenericTypeDefinition();
                    // Interfaces cannot be instantiated, so a concrete List is built instead;
                    // other types fall to the direct attempt and then default.
                    if (generic == typeof(IList<>) || generic == typeof(List<>))
                        return (T)Activator.CreateInstance(typeof(List<>)
                            .MakeGenericType(typeof(T).GetGenericArguments()));

                    // generic IEnumerable
                    if (generic == typeof(IEnumerable<>) || generic == typeof(Enumerable))
                        return (T)Activator.CreateInstance(typeof(List<>)
                            .MakeGenericType(typeof(T).GetGenericArguments()));
                }

                // sinon tenter un instanciation directe
                try { return Activator.CreateInstance<T>(); }
                catch { }
            }

            // par defaut ou null
            return default(T);
        }
    }
}
