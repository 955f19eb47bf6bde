/*
 * Holds one catalogue ingredient as read from JSON by Newtonsoft. The JsonProperty attributes map
 * server fields such as display_name, categ_id and sale_ok onto clearer property names. Only
 * IsFavorite and IsBlackListed go through the base class's SetProperty; every other member is a
 * plain auto-property whose setter never calls it.
 */
using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EvlaNo.AppMobile.Core.Models
{
    public class Ingredient : NotifyPropertyChangedBase
    {
        private bool _isFavorite = false;
        private bool _isBlackListed = false;

        public Ingredient()
        {
        }

        public int Id { get; set; }

        [JsonProperty("display_name")]
        public string CommercialName { get; set; }

        [JsonProperty("name")]
        public string TechnicalName { get; set; }

        [JsonProperty("description_sale")]
        public string Description { get; set; }

        /// <summary>
        /// Filled from the categ_id JSON array as strings; TypeId has no JsonProperty, and nothing
        /// here derives it from this list.
        /// </summary>
        [JsonProperty("categ_id")]
        public List<string> TypeIdContainer { get; set; }

        public int TypeId { get; set; }

        [JsonProperty("image")]
        public string Source { get; set; }

        public string Origin { get; set; }

        public string Certification { get; set; }

        public string OriginCertificationText { get; set; }

        public string OriginCertificationShortText { get; set; }

        public List<int> Properties { get; set; }

        public List<int> Contraindication { get; set; }

        public List<int> PrecautionsForUse { get; set; }

        [JsonProperty("sale_ok")]
        public bool SaleOk { get; set; }

        public float Price { get; set; }

        [JsonProperty("wishlisted")]
        public bool IsFavorite
        {
            get
            {

                return _isFavorite;
            }
            set
            {
                SetProperty(ref _isFavorite, value);
            }
        }

        [JsonProperty("blacklisted")]
        public bool IsBlackListed
        {
            get
            {
                return _isBlackListed;
            }
            set
            {
                SetProperty(ref _isBlackListed, value);
            }
        }

        /// <summary>
        /// Has no attribute and no initializer, so it binds by its own name and stays null when the
        /// JSON has no such field.
        /// </summary>
        public ObservableCollection<IngredientVariant> Variants { get; set; }
    }
}
