/*
 * Volume of an ingredient variant, all as strings: qty fills Quantity, quantity fills
 * QuantityAndUnit, and Unit binds by name.
 */
using Newtonsoft.Json;

namespace EvlaNo.AppMobile.Core.Models
{
    public class IngredientVolume
    {
        [JsonProperty("qty")]
        public string Quantity { get; set; }

        public string Unit { get; set; }

        [JsonProperty("quantity")]
        public string QuantityAndUnit { get; set; }
    }
}
