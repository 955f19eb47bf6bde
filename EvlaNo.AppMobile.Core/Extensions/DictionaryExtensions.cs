using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Add or update key/value in the one line
        /// Like : 
        /// var dico = new Dictionary<string, int>();
        /// dico.AddOrUpdate("Key1":int32);
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="dico"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static IDictionary<TKey, TValue> AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dico, TKey key, TValue value)
        {
            // Indexer covers existing keys; Add would throw on a duplicate.
            if (dico.ContainsKey(key))
            {
                dico[key] = value;
            }
            else
            {
                dico.Add(key, value);
            }

            // Returns the dictionary so calls can be chained.
            return dico;
        }
    }
}
