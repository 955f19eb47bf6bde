/*
 * Holds six recipe filter switches, three for difficulty and three for duration, that views bind
 * to. Every switch starts true, so a fresh filter has all difficulties and all durations selected,
 * and each setter goes through SetProperty on its own field. Nothing in this class ties the
 * switches to RecipeDifficulty values or to preparation times, so the code that applies the filter
 * decides those mappings.
 */
using Dorbetor.Prileno.Framework.Xamarin.Models;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeFilter : NotifyPropertyChangedBase
    {
        private bool _easyDifficultySelected = true;
        private bool _mediumDifficultySelected = true;
        private bool _hardDifficultySelected = true;
        private bool _shortDurationSelected = true;
        private bool _averageDurationSelected = true;
        private bool _longDurationSelected = true;

        public bool EasyDifficultySelected
        {
            get
            {
                return _easyDifficultySelected;
            }
            set
            {
                SetProperty(ref _easyDifficultySelected, value);
            }
        }

        public bool MediumDifficultySelected
        {
            get
            {
                return _mediumDifficultySelected;
            }
            set
            {
                SetProperty(ref _mediumDifficultySelected, value);
            }
        }

        public bool HardDifficultySelected
        {
            get
            {
                return _hardDifficultySelected;
            }
            set
            {
                SetProperty(ref _hardDifficultySelected, value);
            }
        }

        /// <summary>
        /// The duration switches carry no bounds here; the time range each one stands for is not
        /// defined in this class.
        /// </summary>
        public bool ShortDurationSelected
        {
            get
            {
                return _shortDurationSelected;
            }
            set
            {
                SetProperty(ref _shortDurationSelected, value);
            }
        }


        public bool AverageDurationSelected
        {
            get
            {
                return _averageDurationSelected;
            }
            set
            {
                SetProperty(ref _averageDurationSelected, value);
            }
        }

        public bool LongDurationSelected
        {
            get
            {
                return _longDurationSelected;
            }
            set
            {
                SetProperty(ref _longDurationSelected, value);
            }
        }
    }
}
