using System.Collections.Generic;
using System.Timers;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Plugin.Bluetooth.Abstractions;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The fields of RecipePreparationViewModel that its main file uses.
    /// </summary>
    public partial class RecipePreparationViewModel
    {
        private int _ticksCountDown;
        private string _title;
        private double _opacityEndMessage;
        private int _currentStepOrder;
        private readonly IRecipeTypeService _recipeTypeService;
        private readonly IPreparedRecipeService _preparedRecipeService;
        private readonly IFavoriteRecipeService _favoriteRecipeService;
        private readonly IUserService _userService;
        private readonly IPopupService _popupService;
        private readonly IIngredientService _ingredientService;
        private Recipe _currentRecipe;
        private int _recipeQuantity;
        private string _startRecipeLabelText;
        private string _timerTextLabel;
        private IBluetooth _bluetooth;
        private bool _isBluetoothStatusChangedSubscribed;
        private List<double> _defaultQuantities;
        private Timer _stepTimer;
        private Timer _timerTicks;

        /// <summary>
        /// Raised with the current step number so the view scrolls to it; the view sets it when its
        /// view model is attached.
        /// </summary>
        public IInteraction<int> CurrentStepInteraction { get; set; }
    }
}
