/*
 * Groups the recipes of one type under its TypeId and TypeName, with an ErrorMessage alongside.
 * Recipes and ErrorMessage go through SetProperty, so replacing the collection passes through it
 * while adding to the existing one does not.
 */
using Dorbetor.Prileno.Framework.Xamarin.Models;
using System.Collections.ObjectModel;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipesListByType : NotifyPropertyChangedBase
    {
        private ObservableCollection<Recipe> _recipes;
        private string _errorMessage;

        public int TypeId { get; set; }

        public string TypeName { get; set; }

        public ObservableCollection<Recipe> Recipes
        {
            get
            {
                return _recipes;
            }
            set
            {
                SetProperty(ref _recipes, value);
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                SetProperty(ref _errorMessage, value);
            }
        }
    }
}
