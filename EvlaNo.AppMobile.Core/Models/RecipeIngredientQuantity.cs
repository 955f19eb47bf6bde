/*
 * Pairs a recipe ingredient with an amount and a unit; Quantity comes from the qty JSON field and
 * goes through SetProperty, while RecipeIngredient and Unit are plain properties.
 */
using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeIngredientQuantity : NotifyPropertyChangedBase
    {
        private double _quantity;

        public RecipeIngredient RecipeIngredient { get; set; }


        [JsonProperty("qty")]
        public double Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                SetProperty(ref _quantity, value);
            }
        }

        public string Unit { get; set; }
    }
}
