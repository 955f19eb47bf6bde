/*
 * Holds the ingredient list filter that views bind to: a favourites-only flag, a blacklist mode,
 * and selected origin and certification strings, each paired with the list to pick from. Both
 * selections start at Labels.TextFilterDefaultValue and both choice lists start empty, so a fresh
 * filter has no null on those members.
 */
using EvlaNo.AppMobile.Core.Resources;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using System.Collections.Generic;

namespace EvlaNo.AppMobile.Core.Models
{
    public class IngredientFilter : NotifyPropertyChangedBase
    {

        /// <summary>
        /// The values are 0, 1 and 2 in declaration order, which SelectedIndexType relies on when
        /// it casts to and from an int index.
        /// </summary>
        public enum TypeIngredient
        {
            All, //all ingredient
            NoBlackList, //Only white List
            BlackList  //Only Black List
        }

        private bool _displayFavoriteIngredientOnly;
        private TypeIngredient _type = TypeIngredient.All;
        private int _selectedIndex;

        public bool DisplayFavoriteIngredientOnly
        {
            get
            {
                return _displayFavoriteIngredientOnly;
            }
            set
            {
                SetProperty(ref _displayFavoriteIngredientOnly, value);
            }
        }

        public TypeIngredient Type
        {
            get
            {
                return _type;
            }
            set
            {
                SetProperty(ref _type, value);
            }
        }

        /// <summary>
        /// Mirrors Type as a picker index: the getter reads _type, not _selectedIndex, so setting 1
        /// then reading gives NoBlackList as 1. The setter stores the cast value straight in _type
        /// and passes the raw int to SetProperty on _selectedIndex; an int outside 0 to 2 is cast
        /// without any check.
        /// </summary>
        public int SelectedIndexType
        {
            get
            {
                return (int)_type;
            }
            set
            {
                _type = (TypeIngredient)value;
                SetProperty(ref _selectedIndex, value);
            }
        }

        public IEnumerable<string> OriginList { get; set; } = new List<string>();

        private string _originSelected = Labels.TextFilterDefaultValue;
        public string OriginSelected
        {
            get
            {
                return _originSelected;
            }
            set
            {
                SetProperty(ref _originSelected, value);
            }
        }

        public IEnumerable<string> CertificationList { get; set; } = new List<string>();

        private string _certificationSelected = Labels.TextFilterDefaultValue;
        public string CertificationSelected
        {
            get
            {
                return _certificationSelected;
            }
            set
            {
                SetProperty(ref _certificationSelected, value);
            }
        }
    }
}
