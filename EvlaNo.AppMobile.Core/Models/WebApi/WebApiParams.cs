/*
 * Wraps any ParamsBase subtype so it serializes as the value of a params key.
 */
using Newtonsoft.Json;

namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class WebApiParams<TParams>
        where TParams : ParamsBase
    {
        [JsonProperty("params")]
        public TParams Parameters { get; set; }
    }
}
