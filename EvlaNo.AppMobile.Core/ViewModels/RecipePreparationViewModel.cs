/*
 * Runs the step-by-step preparation screen for one recipe. It scales ingredient quantities to the
 * chosen recipe quantity and walks the user through numbered steps. When Bluetooth features are
 * on, it sends appliance steps' instructions over GATT and shows a countdown. Step state lives in
 * flags on each step plus _currentStepOrder: SetCurrentStep rewrites those flags, ValidateStep
 * either sends an appliance instruction or advances, and a received "Step done" message turns a
 * running appliance step back into a current step. A running step is also recorded in application
 * properties, and finishing the last step saves a prepared recipe and may schedule an expiration
 * reminder.
 */
using Acr.UserDialogs;
using EvlaNo.AppMobile.Core.Configuration;
using EvlaNo.AppMobile.Core.Converters;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Plugin.Bluetooth;
using Plugin.Bluetooth.Abstractions;
using Plugin.Bluetooth.Abstractions.Args;
using Plugin.LocalNotifications;
using Rg.Plugins.Popup.Events;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Input;
using Xamarin.Forms;
using static Acr.UserDialogs.UserDialogs;

namespace EvlaNo.AppMobile.Core.ViewModels
{
	public partial class RecipePreparationViewModel : ViewModelBase<Recipe>
	{
		/// <summary>
		/// The title starts as a generic label until InitializeBeforeNavigationAsync replaces it
		/// with the recipe type name. A step order of -1 means no step is active.
		/// </summary>
		public RecipePreparationViewModel(ILogProvider logProvider,
		                          INavigationService navigationService,
		                          IRecipeTypeService recipeTypeService,
		                          IPreparedRecipeService preparedRecipeService,
		                          IFavoriteRecipeService favoriteRecipeService,
		                          IUserService userService,
                                  IPopupService popupService,
		                          IIngredientService ingredientService) : base(logProvider, navigationService)
		{
			_ticksCountDown = 0;
			_title = Labels.MyRecipesTitle;
			_opacityEndMessage = 0.1;
			_currentStepOrder = -1;
			_recipeTypeService = recipeTypeService;
			_preparedRecipeService = preparedRecipeService;
			_favoriteRecipeService = favoriteRecipeService;
			_userService = userService;
			_popupService = popupService;
			_ingredientService = ingredientService;
		}

		public override string Title => _title;

		public override bool IsBackVisible => true;

		public Recipe CurrentRecipe
		{
			get => _currentRecipe;
			set => SetProperty(ref _currentRecipe, value);
		}

		/// <summary>
		/// The setter rescales ingredients before storing the new value. The scaling always starts
		/// from the saved default quantities, so repeated changes do not compound.
		/// </summary>
		public int RecipeQuantity
		{
			get => _recipeQuantity;
			set
			{
				if (_recipeQuantity != value)
					CalculateIngredientsQuantities(_recipeQuantity, value);
                SetProperty(ref _recipeQuantity, value);
			}
		}

		public string StartRecipeLabelText
		{
			get => _startRecipeLabelText;
			set => SetProperty(ref _startRecipeLabelText, value);
		}

		public double OpacityEndMessage
		{
			get => _opacityEndMessage;
			set => SetProperty(ref _opacityEndMessage, value);
		}

		public string TimerTextLabel
		{
			get => _timerTextLabel;
			set => SetProperty(ref _timerTextLabel, value);
		}

		/// <summary>
		/// Each read builds a new Command instance.
		/// </summary>
		public ICommand StartRecipeCommand => new Command(async () => await StartRecipe());

		private async Task StartRecipe()
		{
			// Only GattDescriptorWriteSuccess counts as connected here. Otherwise the user is
			// offered the connection screen, but step 1 is set whatever they answer.
			if (Consts.BLUETOOTH_FEATURES_ENABLED && _bluetooth?.Status != BluetoothStatus.GattDescriptorWriteSuccess)
			{
				await AskForConnectionAsync();
			}

			SetCurrentStep(1);
		}

		public ICommand ValideStepCommand => new Command<RecipeStep>(ValidateStep);

		/// <summary>
		/// A waiting appliance step is dispatched to the device instead of advancing. A plain
		/// current step advances. Taps on done, running or future steps do nothing.
		/// </summary>
		private void ValidateStep(RecipeStep step)
		{
			if (step.IsCurrentApplianceStep)
			{
				SendInstructionsToEvlaNo();
			}
			else if(step.IsCurrentStep)
			{
				GoNextStep();
			}
		}

		private async void GoNextStep()
		{
			if (_currentRecipe != null && _currentRecipe.Steps != null)
			{
				// While the order is below the step count, the next step becomes current;
				// otherwise the recipe is treated as finished.
				if (_currentStepOrder < _currentRecipe.Steps.Count)
				{
					SetCurrentStep(_currentStepOrder + 1);
				}
				else
				{
					// With -1 every step numbered above -1 falls into the to-do branch of
					// SetCurrentStep and loses its flags. The end message then becomes fully
					// opaque.
					SetCurrentStep(-1);
					OpacityEndMessage = 1;

					// The record keeps the quantity the user chose and the completion time.
					var preparedRecipe = new PreparedRecipe(_currentRecipe, RecipeQuantity, DateTime.Now);
					await _preparedRecipeService.AddOrUpdatePreparedRecipe(preparedRecipe);

					if (_currentRecipe.ConservationDaySpan != 0)
					{
						// Reminder fires at 85% of the conservation span, rounded to whole days,
						// so the user is warned before the mix expires; e.g. 30 days gives
						// Math.Round(25.5) = 26 days and 10 days gives Math.Round(8.5) = 8 days
						// (round-half-to-even).
						var expirationTime = (int)Math.Round(_currentRecipe.ConservationDaySpan * 0.85);
						var date = DateTime.Now.AddDays(expirationTime);

						// The converter turns the recipe's conservation span into the text shown
						// in the notification body.
						var duration = ConservationDaySpanToString.Default.Convert(_currentRecipe, typeof(string), null, CultureInfo.CurrentCulture).ToString();

						// Each reminder has its own id: the saved recipe's PreparedId (from 1) plus
						// one, as 1 is the appliance step's notification.
						var ns = DependencyService.Get<INotificationService>();
						var notif = new Notification(preparedRecipe.PreparedId + 1,
													 Labels.ExpirationNotificationTitle,
													 string.Format(Labels.ExpirationNotificationBody, preparedRecipe.RecipeName, duration),
													 date);
						ns.Show(notif);
					}
				}
			}
		}

		/// <summary>
		/// Only the step whose number equals _currentStepOrder is switched from waiting to running.
		/// The cast yields null for a non-appliance step, and SendCommandToBM ignores null.
		/// </summary>
		private void SendInstructionsToEvlaNo()
		{
			if (CurrentRecipe?.Steps != null)
			{
				foreach (var step in CurrentRecipe.Steps)
				{
					if (step.StepNumber == _currentStepOrder)
					{
						step.IsRunningApplianceStep = true;
						step.IsCurrentApplianceStep = false;
						SendCommandToBM(step as RecipeApplianceStep);
					}
				}
			}
		}

		public ICommand AddToFavoritesCommand => new Command(async () => await AddToFavorites());

		private async Task AddToFavorites()
		{
			// Favorites are only touched when the user service reports a connected user, possibly
			// after its popup.
			var result = await _userService.RequestPopupIfUserNotConnected();
			if (result)
			{
				if (CurrentRecipe != null
					&& await _favoriteRecipeService.AddItemToRelevants(CurrentRecipe.Id))
				{
					DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeAddFavoriteSuccess);
					CurrentRecipe.IsFavorite = true;
				}
				else
				{
					DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeAddFavoriteError);
					CurrentRecipe.IsFavorite = false;
				}
			}
		}

		public ICommand RemoveFromFavoriteCommand => new Command(async () => await RemoveFromFavorite());

		private async Task RemoveFromFavorite()
		{
			if (CurrentRecipe != null
				&& await _favoriteRecipeService.RemoveItemFromRelevants(CurrentRecipe.Id))
			{
				DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeRemoveFavoriteSuccess);
				CurrentRecipe.IsFavorite = false;
			}
			else
			{
				DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeRemoveFavoriteError);
				// On failure the flag is set back to true, so the recipe still shows as a
				// favorite.
				CurrentRecipe.IsFavorite = true;
			}
		}

        public ICommand AddToBasketCommand => new Command(async () => await AddToBasket());

		private async Task AddToBasket()
		{
			bool isValid = true;
			var listOfIngredientById = new List<int>();

			// Validation rule: every Choice and ChoiceByType ingredient must have a selection,
			// while Imposed and External ingredients need nothing. One missing selection blocks
			// the popup and shows an error toast instead.
			if (CurrentRecipe?.Ingredients != null && CurrentRecipe.Ingredients.Count > 0)
			{
                foreach (var ingredient in CurrentRecipe.Ingredients.Where(ing => ing != null))
				{
					switch (ingredient.RecipeIngredient.Type)
					{
						case RecipeIngredient.RecipeIngredientType.ChoiceByType:
							var choiceByTypeIngredient = (RecipeIngredientChoiceByType)ingredient.RecipeIngredient;
							if (choiceByTypeIngredient.SelectedIngredient == null)
							{
								isValid = false;
							}
							break;

						case RecipeIngredient.RecipeIngredientType.Imposed:
							var imposedIngredient = (RecipeIngredientImposed)ingredient.RecipeIngredient;
							listOfIngredientById.Add(imposedIngredient.IngredientId);
							break;
						
                        case RecipeIngredient.RecipeIngredientType.External:
							var externalIngredient = (RecipeIngredientExternal)ingredient.RecipeIngredient;
							break;

						case RecipeIngredient.RecipeIngredientType.Choice:
							var ric = (RecipeIngredientChoice)ingredient.RecipeIngredient;
							if (ric.SelectedIngredient == null)
							{
								isValid = false;
							}
							else
							{
								// First throws if no listed ingredient has the selected commercial
								// name.
								var choosenIngredient = ric.IngredientsList.First(ing => ing.CommercialName == ric.SelectedIngredient.CommercialName);
								listOfIngredientById.Add(choosenIngredient.Id);
							}

							break;
					}
				}
			}

			if (isValid)
			{
				if (CurrentRecipe?.Ingredients != null && CurrentRecipe.Ingredients.Count > 0)
				{
					// UpdateBadgeCount is handed to the cart popup as its refresh callback.
					Func<Task> refresh = UpdateBadgeCount;
					await _popupService.ShowPopupAddRecipeIngredientsCart(CurrentRecipe, refresh);
				}
			}
			else
			{
				DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeAddBasketChooseIngredientErrorMesssage);
			}
		}

		public override async Task InitializeBeforeNavigationAsync()
		{
			// The navigation parameter becomes the recipe; it must be non-null, as its TypeId is
			// read right away.
			CurrentRecipe = Parameter;
			_title = await _recipeTypeService.GetRecipeTypeName(CurrentRecipe.TypeId);
		}

		public async override Task InitializeAfterNavigationAsync()
		{
			await Task.FromResult(0);

			if (CurrentRecipe?.Steps != null)
			{
				// Restores the step order from the flags left on the steps by an earlier visit. If
				// several steps are flagged, the last one in the list wins.
				foreach (var step in CurrentRecipe.Steps)
				{
					if (step.IsCurrentStep || step.IsCurrentApplianceStep || step.IsRunningApplianceStep)
					{
						_currentStepOrder = step.StepNumber;
					}
				}
			}

			StartRecipeLabelText = Consts.BLUETOOTH_FEATURES_ENABLED ? Labels.RecipeDetailSendEvlaNo : Labels.RecipeDetailStartRecipe;

			if (CurrentRecipe != null)
            {
                // This runs before _defaultQuantities is captured, so on a first visit the
                // setter's rescale finds no defaults and leaves the quantities unchanged.
                RecipeQuantity = CurrentRecipe.DefaultQuantity;

                if (CurrentRecipe.Ingredients != null)
                {
					// Snapshot of the unscaled quantities, matched to ingredients by index; every
					// later rescale starts from it.
					_defaultQuantities = CurrentRecipe.Ingredients.Select(x => x.Quantity).ToList();
                }
            }

			if (Consts.BLUETOOTH_FEATURES_ENABLED && _bluetooth == null)
			{
				_bluetooth = CrossBluetooth.Current;
			}
		}

		public override void ViewAppearing()
		{
			base.ViewAppearing();

			// The flag keeps the handler from being attached twice across repeated appearances.
			if (Consts.BLUETOOTH_FEATURES_ENABLED
				&& !_isBluetoothStatusChangedSubscribed)
			{
				_bluetooth = CrossBluetooth.Current;
				_bluetooth.BluetoothEventTriggered += DoOnBluetoothStatusChanged;
				_isBluetoothStatusChangedSubscribed = true;
			}

            // If no running step is recorded, any step still marked running is turned back into a
            // current step. The record is either absent or cleared by StepTimerElapsed.
            if (!Xamarin.Forms.Application.Current.Properties.ContainsKey("IsStepRunning") || (bool)Xamarin.Forms.Application.Current.Properties["IsStepRunning"] == false)
            {
                if (CurrentRecipe?.Steps != null)
                {
                    foreach (var step in CurrentRecipe.Steps)
                    {
                        if (step.IsRunningApplianceStep)
                        {
                            step.IsRunningApplianceStep = false;
                            step.IsCurrentStep = true;
                        }
                    }
                }
            }
		}

		public override void ViewDisappearing()
		{
			// Detaches the handler attached in ViewAppearing so a hidden page no longer reacts to
			// Bluetooth events.
			if (_isBluetoothStatusChangedSubscribed)
			{
				_bluetooth.BluetoothEventTriggered -= DoOnBluetoothStatusChanged;
				_isBluetoothStatusChangedSubscribed = false;
			}
			base.ViewDisappearing();
		}

		/// <summary>
		/// Nothing changes when stepOrder equals the current order. Example moving from 2 to 3:
		/// step 2 is marked done, step 3 becomes current, steps 4 and up are cleared, and step 1
		/// keeps its flags.
		/// </summary>
		private void SetCurrentStep(int stepOrder)
		{
			if (CurrentRecipe?.Steps != null)
			{
				foreach (var step in CurrentRecipe.Steps)
				{
					if (step != null && _currentStepOrder != stepOrder)
					{
						// Set state for each step
						if (step.StepNumber > stepOrder)
						{
							// Steps to be done
							step.IsCurrentStep = false;
							step.IsCurrentApplianceStep = false;
							step.IsDone = false;
						}
						else if (step.StepNumber == _currentStepOrder)
						{
							// Steps done
							step.IsCurrentStep = false;
							step.IsCurrentApplianceStep = false;
							step.IsDone = true;
						}
						else if (step.StepNumber == stepOrder)
						{
							// Current step
							if (step.IsApplianceStep && _bluetooth?.Status == BluetoothStatus.GattDescriptorWriteSuccess)
							{
								step.IsCurrentApplianceStep = true;
							}
							else
							{
								step.IsCurrentStep = true;
							}
						}
					}
				}

				// Updated only after the loop, because the branches above compare each step with
				// the previous order.
				_currentStepOrder = stepOrder;

				CurrentStepInteraction?.Raise(_currentStepOrder);
			}
		}

		private void CalculateIngredientsQuantities(int oldRecipeQuantity, int newRecipeQuantity)
		{
			// Factor against the default quantity, e.g. default 4 and new 6 give 1.5.
			double difference = newRecipeQuantity / (double)CurrentRecipe.DefaultQuantity;

			if (CurrentRecipe?.Ingredients != null
				&& _defaultQuantities != null)
			{
				for (int i = 0; i < CurrentRecipe.Ingredients.Count; i++)
				{
					var ingredientQuantity = CurrentRecipe.Ingredients[i];

					// The unit comparison ignores case and surrounding spaces. Drops are rounded
					// to whole numbers and other units keep fractions; e.g. 3 drops times 1.5
					// gives Math.Round(4.5) = 4, while 10 g gives 15.
					if (ingredientQuantity != null && string.Compare(ingredientQuantity.Unit.Trim(), Labels.DropsUnit.Trim(), true) != 0)
                        CurrentRecipe.Ingredients[i].Quantity = _defaultQuantities[i] * difference;
					else
						CurrentRecipe.Ingredients[i].Quantity = Math.Round(_defaultQuantities[i] * difference);
                }
			}
		}

		private async void DoOnBluetoothStatusChanged(object sender, BluetoothEventArgs a)
		{
			// Any event other than a disconnect or a received value is ignored.
			switch (a.BTEvent)
			{
				// A lost connection offers the connection screen again.
				case BluetoothEvent.DeviceDisconnected:
					await AskForConnectionAsync();
					break;

				case BluetoothEvent.ValueReceived:
					DoOnValueReceived(a);
					break;

				default:
					break;
			}
		}

		private void DoOnValueReceived(BluetoothEventArgs a)
		{
			if (CurrentRecipe?.Steps != null)
			{
				foreach (var step in CurrentRecipe.Steps)
				{
					if (step?.IsRunningApplianceStep == true)
					{
						// Only the exact message "Step done" ends the running appliance step,
						// making it the current step so the user can validate it.
						if (a != null
							&& !string.IsNullOrWhiteSpace(a.Message)
						    && a.Message == "Step done")
						{
							// Progress to next step
							step.IsRunningApplianceStep = false;
							step.IsCurrentStep = true;
						}
					}
				}
			}
		}

		private async Task AskForConnectionAsync()
		{
			// Navigates to the connection settings, passing true, only when the user confirms the
			// dialog.
			bool mustConnect = await UserDialogs.Instance.ConfirmAsync(new ConfirmConfig
            {
				Title = Labels.RecipeDetailStartConfirmDialogTitle, 
				Message = Labels.RecipeDetailStartConfirmDialogMessage, 
				OkText = Labels.RecipeDetailStartConfirmDialogOKText, 
				CancelText = Labels.RecipeDetailStartConfirmDialogCancelText
			});

            if (mustConnect)
			{
				await NavigationService.NavigateToInsideParentAsync<SettingsEvlaNoConnectionViewModel, bool>(true);
			}
		}

		private void SendCommandToBM(RecipeApplianceStep step)
		{
			// Nothing is sent for a null step or a blank instruction. The duration is in seconds,
			// and a countdown is only started when it is positive.
			if (step != null
				&& !string.IsNullOrWhiteSpace(step.ApplianceInstruction))
			{
				_bluetooth.SendCommandByGatt(step.ApplianceInstruction);
				if (step.ApplianceInstructionDuration > 0)
				{
					// Local notification id 1 is scheduled for the moment the instruction should
					// finish.
					CrossLocalNotifications.Current.Show(Labels.RecipeDetailNotificationTitle,
														 Labels.RecipeDetailNotificationBody,
														 1,
														 DateTime.Now.AddSeconds(step.ApplianceInstructionDuration));

                    // The running step is persisted so ViewAppearing can tell whether it is still
                    // in progress.
                    Application.Current.Properties.AddOrUpdate("IsStepRunning", true)
                                                  .AddOrUpdate("RunningStepRecipeID", CurrentRecipe.Id)
												  .AddOrUpdate("RunningStepID", step.StepNumber);
                    Application.Current.SavePropertiesAsync();

                    // A new timer is created per sent step, the previous step's one stopped first;
                    // when it elapses it cancels reminder notification 1 and clears the running flag.
                    _stepTimer?.Stop();
                    _stepTimer = new System.Timers.Timer();
					_stepTimer.Elapsed += (object source, System.Timers.ElapsedEventArgs e) => StepTimerElapsed(source, e);
					// The duration is converted from seconds to the milliseconds the timer
					// expects.
					_stepTimer.Interval = step.ApplianceInstructionDuration * 1000;
					_stepTimer.Enabled = true;

					StartTimer(step.ApplianceInstructionDuration);
				}
			}
		}

		/// <summary>
		/// Runs on a timer thread when the appliance step's duration is over. It cancels
		/// notification 1 and marks no step as running.
		/// </summary>
		private void StepTimerElapsed(object source, System.Timers.ElapsedEventArgs e)
		{
			CrossLocalNotifications.Current.Cancel(1);
			_stepTimer.Stop();
            Application.Current.Properties.AddOrUpdate("IsStepRunning", false);
		}

		private void StartTimer(int duration)
		{
			// Sets the remaining seconds and shows the starting value at once, before the first
			// tick.
			_ticksCountDown = duration;

			TimerTextLabel = SecondsToString(duration);

			// Ticks once per second on a pool thread and stops itself after reaching zero; a
			// countdown still running for an earlier step is stopped first.
			_timerTicks?.Stop();
			_timerTicks = new Timer(1000);
			_timerTicks.Elapsed += CountDown;
			_timerTicks.Start();
		}

		/// <summary>
		/// One decrement and label update per tick; the tick after reaching zero stops the timer.
		/// Example: 2 shows 02, then 01, then 00, and the next tick stops.
		/// </summary>
		private void CountDown(object sender, ElapsedEventArgs e)
		{
			if (_ticksCountDown > 0)
			{
				_ticksCountDown--;
				TimerTextLabel = SecondsToString(_ticksCountDown);
			}
			else
			{
				_timerTicks.Stop();
			}
		}

		/// <summary>
		/// Splits seconds into minutes and remaining seconds, e.g. 125 gives "02:05". Minutes are
		/// not capped, so 3600 gives "60:00".
		/// </summary>
		private string SecondsToString(int time)
		{
			var timeInSeconds = time;
			var minutes = timeInSeconds / 60;
			timeInSeconds -= minutes * 60;

			return NumberToString(minutes) + ":" + NumberToString(timeInSeconds);
		}

		/// <summary>
		/// Pads values below 10 with one leading zero, so 5 becomes "05"; larger values are left as
		/// they are.
		/// </summary>
		private string NumberToString(int number)
		{
			string numberString = number.ToString();
			if (number < 10)
			{
				numberString = "0" + numberString;
			}

			return numberString;
		}
    }
}
