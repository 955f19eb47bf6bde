/*
 * Carries one ingredient category as read from JSON; display_name and child_id are mapped by
 * attribute, while Id and Name bind by their own names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Models
{
    public class IngredientType
    {
        public int Id { get; set; }

        public string Name { get; set; }


        /// <summary>
        /// No display in interface
        /// </summary>
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        [JsonProperty("child_id")]
        public List<int> ChildIds { get; set; }
    }
}
