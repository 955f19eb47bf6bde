using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;

namespace EvlaNo.AppMobile.Core.Models
{
    /// <summary>
    /// One sellable variant of an ingredient; change events on stock and basket flags refresh the
    /// UI.
    /// </summary>
    public class IngredientVariant : NotifyPropertyChangedBase
    {
        private bool _addingIngredientInBasket = false;
        private float _quantityAvailable;

        /// <summary>
        /// Product id used for the variant, distinct from IngredientId which maps the template id.
        /// </summary>
        [JsonProperty("product_id")]
        public int VariantId { get; set; }

        [JsonProperty("product_tmpl_id")]
        public int IngredientId { get; set; }

        [JsonProperty("price_extra")]
        public float PriceExtra { get; set; }

        public IngredientVolume Volume { get; set; }

        /// <summary>
        /// The JSON key is capitalised "From" and must match the reply exactly.
        /// </summary>
        [JsonProperty("From")]
        public string Origin { get; set; }

        public string Quality { get; set; }

        /// <summary>
        /// do not manipulate this property to compute variant price. 
        /// The web api refuse to add to the basket with a similar price to it display in the ui.
        /// So as Backend return base price or price took into account the variant price extra.
        /// </summary>
        public float CalculatedPrice { get; set; }

        /// <summary>
        /// Boolean to detect if the ingredient is added to the basket
        /// it serves to display the success add to the user
        /// </summary>
        public bool AddingIngredientInBasket
        {
            get
            {
                return _addingIngredientInBasket;
            }
            set
            {
                SetProperty(ref _addingIngredientInBasket, value);
            }
        }

        /// <summary>
        /// Change events here let stock shown refresh after a basket add.
        /// </summary>
        [JsonProperty("qty_available")]
        public float QuantityAvailable
        {
            get
            {
                return _quantityAvailable;
            }
            set
            {
                SetProperty(ref _quantityAvailable, value);
            }
        }
    }
}
