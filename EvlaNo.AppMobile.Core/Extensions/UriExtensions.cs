/*
 * Replaces a UriBuilder's query with key=value pairs joined by "&", such as {a:1, b:2} giving
 * a=1&b=2, with values inserted as given. It returns the same builder, so calls can chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvlaNo.AppMobile.Core.Extensions
{
    public static class UriExtensions
    {
        public static UriBuilder SetQuery(this UriBuilder uri, IDictionary<string, string> parameters)
        {
            uri.Query = GetQueryString(parameters);
            return uri;
        }

        private static string GetQueryString(IDictionary<string, string> parameters)
        {
            return string.Join("&", parameters.Select(kvp => kvp.Key + "=" + kvp.Value));
        }
    }
}
