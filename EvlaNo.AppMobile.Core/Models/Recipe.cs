/*
 * Holds one recipe as read from JSON plus state the app sets itself. JsonProperty maps content,
 * recipe_id, image, preparation_time, the default quantity fields, appliance_instructions and
 * conservation_days; Id, Name and the remaining members bind by name. Ingredients, Steps,
 * CustomRecipeImagePath and IsFavorite go through SetProperty, the rest are plain auto-properties.
 */
using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.Models
{
    public class Recipe : NotifyPropertyChangedBase
    {
        private ObservableCollection<RecipeIngredientQuantity> _ingredients;
        private ObservableCollection<RecipeStep> _steps;
        private string _customRecipeImagePath;

        private bool _isFavorite = false;

        /// <summary>
        /// Defaults to -1 when nothing sets an id.
        /// </summary>
        public int Id { get; set; } = -1;

        public string Name { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }

        /// <summary>
        /// A Xamarin.Forms HtmlWebViewSource; nothing in this class fills it from Content.
        /// </summary>
        public HtmlWebViewSource Description { get; set; }

        [JsonProperty("recipe_id")]
        public List<string> TypeIdContainer { get; set; }

        public int TypeId { get; set; }

        [JsonProperty("image")]
        public string Source { get; set; }

        [JsonProperty("preparation_time")]
        public int PreparationTime { get; set; }

        public ObservableCollection<RecipeIngredientQuantity> Ingredients
        {
            get
            {
                return _ingredients;
            }
            set
            {
                SetProperty(ref _ingredients, value);
            }
        }


        [JsonProperty("default_quantity_qty")]
        public int DefaultQuantity { get; set; }

        [JsonProperty("default_quantity_unit")]
        public string DefaultUnit { get; set; }

        [JsonProperty("appliance_instructions")]
        public ObservableCollection<RecipeStep> Steps
        {
            get
            {
                return _steps;
            }
            set
            {
                SetProperty(ref _steps, value);
            }
        }

        /// <summary>
        /// Mode defaults to Application and Difficulty to Expert when nothing sets them.
        /// </summary>
        public RecipeMode Mode { get; set; } = RecipeMode.Application;

        public RecipeDifficulty Difficulty { get; set; } = RecipeDifficulty.Expert;

        /// <summary>
        /// Number of days PreparedRecipe adds to the preparation time to get its expiry date.
        /// </summary>
        [JsonProperty("conservation_days")]
        public int ConservationDaySpan { get; set; }

        /// <summary>
        /// Local image path that PreparedRecipe copies into RecipeCustomRecipeImagePath.
        /// </summary>
        public string CustomRecipeImagePath
        {
            get
            {
                return _customRecipeImagePath;
            }
            set
            {
                SetProperty(ref _customRecipeImagePath, value);
            }
        }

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
    }
}
