/*
 * One recipe step, numbered from the step JSON field, with flags for whether it is current, done,
 * or a current or running appliance step. IsApplianceStep is false here and true in
 * RecipeApplianceStep, so code can test the kind through this property. Every flag starts false
 * and goes through SetProperty; Description is plain.
 */
using Newtonsoft.Json;
using Dorbetor.Prileno.Framework.Xamarin.Models;

namespace EvlaNo.AppMobile.Core.Models
{
    public class RecipeStep : NotifyPropertyChangedBase
    {
        private bool _isCurrentStep = false;
        private bool _isDone = false;
        private bool _isCurrentApplianceStep = false;
        private bool _isRunningApplianceStep = false;
        private int _stepNumber;

        [JsonProperty("step")]
        public int StepNumber
        {
            get
            {
                return _stepNumber;
            }
            set
            {
                SetProperty(ref _stepNumber, value);
            }
        }

        public string Description { get; set; }

        public bool IsCurrentStep
        {
            get
            {
                return _isCurrentStep;
            }
            set
            {
                SetProperty(ref _isCurrentStep, value);
            }
        }

        public bool IsDone
        {
            get
            {
                return _isDone;
            }
            set
            {
                SetProperty(ref _isDone, value);
            }
        }

        /// <summary>
        /// Read-only and virtual; RecipeApplianceStep overrides it to return true.
        /// </summary>
        public virtual bool IsApplianceStep => false;

        /// <summary>
        /// Nothing here keeps this flag or IsRunningApplianceStep consistent with IsApplianceStep;
        /// the code that sets them must do so.
        /// </summary>
        public bool IsCurrentApplianceStep
        {
            get
            {
                return _isCurrentApplianceStep;
            }
            set
            {
                SetProperty(ref _isCurrentApplianceStep, value);
            }
        }

        public bool IsRunningApplianceStep
        {
            get
            {
                return _isRunningApplianceStep;
            }
            set
            {
                SetProperty(ref _isRunningApplianceStep, value);
            }
        }
    }
}
