/*
 * Parameters for switching language, serialized under the JSON key lang.
 */
using Newtonsoft.Json;

namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ParamsSwitchLanguage : ParamsBase
    {
        [JsonProperty("lang")]
        public string Language { get; set; }
    }
}
