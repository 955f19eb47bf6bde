/*
 * Groups the ingredients of one type under its TypeId and TypeName, with an ErrorMessage
 * alongside. Ingredients and ErrorMessage go through SetProperty, so replacing the whole
 * collection passes through it, while adding items to the existing collection never calls the
 * setter.
 */
using Dorbetor.Prileno.Framework.Xamarin.Models;
using System.Collections.ObjectModel;

namespace EvlaNo.AppMobile.Core.Models
{
    public class IngredientsListByType : NotifyPropertyChangedBase
    {
        private ObservableCollection<Ingredient> _ingredients;
        private string _errorMessage;

        public int TypeId { get; set; }

        public string TypeName { get; set; }


        public ObservableCollection<Ingredient> Ingredients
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
