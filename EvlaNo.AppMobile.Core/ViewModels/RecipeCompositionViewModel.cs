/*
 * Drives a page where the user builds or edits a custom recipe: its fields, type, photo,
 * ingredient list and step list. InitializeBeforeNavigationAsync takes the recipe passed as the
 * navigation parameter, or creates one with Id -1. It fills in defaults for new recipes and loads
 * the recipe types, ingredient types and ingredients used by the pickers. The ingredient and step
 * forms bind to the NewIngredient and NewStep properties. An Edit command copies an item into its
 * form and remembers the item's index. A Save command called with false then replaces the item at
 * that index, while true appends a new item. Every form reports validation failures through the
 * shared ErrorMessage and IsErrorVisible. FinishCustomRecipe saves and navigates back only when
 * that save raised no error.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    /// <summary>
    /// The generic argument makes the base's Parameter a Recipe, which
    /// InitializeBeforeNavigationAsync adopts as the recipe to edit.
    /// </summary>
    public class RecipeCompositionViewModel : ViewModelBase<Recipe>
    {

        #region Fields
        /// <summary>
        /// The three lookup services are read only during InitializeBeforeNavigationAsync; the
        /// custom recipe service is used only when saving.
        /// </summary>
        private readonly IRecipeTypeService _recipeTypeService;
        private readonly ICustomRecipeService _customRecipeService;
        private readonly IIngredientTypeService _ingredientTypeService;
        private readonly IIngredientService _ingredientService;
        #endregion

        #region Constructors
        /// <summary>
        /// The constructor only stores its dependencies and has no null checks, so a missing
        /// service fails only when it is first used.
        /// </summary>
        public RecipeCompositionViewModel(ILogProvider logProvider, INavigationService navigationService, IRecipeTypeService recipeTypeService, ICustomRecipeService customRecipeService, IIngredientTypeService ingredientTypeService, IIngredientService ingredientService)
            : base(logProvider, navigationService)
        {
            _recipeTypeService = recipeTypeService;
            _customRecipeService = customRecipeService;
            _ingredientTypeService = ingredientTypeService;
            _ingredientService = ingredientService;
        }
        #endregion

        #region Properties

        public override string Title => Labels.RecipeCompositionTitle;

        public override bool IsBackVisible => true;

        // Recipe image
        private ImageSource _recipeImageSource;
        /// <summary>
        /// Loaded from the recipe's stored image path at initialisation and replaced after a photo
        /// is taken or picked.
        /// </summary>
        public ImageSource RecipeImageSource
        {
            get
            {
                return _recipeImageSource;
            }

            set
            {
                SetProperty(ref _recipeImageSource, value);
            }
        }

        // The current custom recipe
        private Recipe _recipe;
        /// <summary>
        /// When a recipe is passed in, this is that same object, so every edit made here changes
        /// the caller's instance directly.
        /// </summary>
        public Recipe CustomRecipe
        {
            get
            {
                return _recipe;
            }

            set
            {
                SetProperty(ref _recipe, value);
            }
        }

        // Whether the error message is visible
        private bool _isErrorVisible;
        /// <summary>
        /// Shared by the recipe, ingredient and step forms; SaveCustomRecipe always sets it, so
        /// FinishCustomRecipe reads the outcome of its own save.
        /// </summary>
        public bool IsErrorVisible
        {
            get
            {
                return _isErrorVisible;
            }

            set
            {
                SetProperty(ref _isErrorVisible, value);
            }
        }

        // Error message
        private string _errorMessage;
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

        // The list of all recipe types
        private System.Collections.Generic.List<RecipeType> _allRecipeTypes;
        /// <summary>
        /// Filled from the recipe type service at initialisation and searched there to pre-select
        /// the recipe's current type.
        /// </summary>
        public System.Collections.Generic.List<RecipeType> AllRecipeTypes
        {
            get
            {
                return _allRecipeTypes;
            }

            set
            {
                SetProperty(ref _allRecipeTypes, value);
            }
        }

        // The selected recipe type
        private RecipeType _selectedRecipeType;
        /// <summary>
        /// Must be non-null for the recipe to save; its Id is copied into the recipe's TypeId.
        /// </summary>
        public RecipeType SelectedRecipeType
        {
            get
            {
                return _selectedRecipeType;
            }

            set
            {
                SetProperty(ref _selectedRecipeType, value);
            }
        }

        private System.Collections.Generic.List<IngredientType> _allIngredientTypes;
        /// <summary>
        /// Choices for an ingredient picked by type. LoadIngredientInfos looks items up here with
        /// First, which throws if the stored TypeId is not in the list.
        /// </summary>
        public System.Collections.Generic.List<IngredientType> AllIngredientTypes
        {
            get
            {
                return _allIngredientTypes;
            }

            set
            {
                SetProperty(ref _allIngredientTypes, value);
            }
        }

        private System.Collections.Generic.List<Ingredient> _allIngredients;
        /// <summary>
        /// Choices for an imposed ingredient. LoadIngredientInfos looks items up here with First,
        /// which throws if the stored IngredientId is missing.
        /// </summary>
        public System.Collections.Generic.List<Ingredient> AllIngredients
        {
            get
            {
                return _allIngredients;
            }

            set
            {
                SetProperty(ref _allIngredients, value);
            }
        }

        private int _newIngredientTypeIndex = -1;
        /// <summary>
        /// Selects the ingredient kind: -1 means none, 0 means chosen by type, 1 means imposed, and
        /// 2 means external (free text). Any other value fails validation.
        /// </summary>
        public int NewIngredientTypeIndex
        {
            get
            {
                return _newIngredientTypeIndex;
            }

            set
            {
                SetProperty(ref _newIngredientTypeIndex, value);
            }
        }

        private IngredientType _newIngredientChoice;
        /// <summary>
        /// Read only when NewIngredientTypeIndex is 0; its Id and Name go into the new ingredient.
        /// </summary>
        public IngredientType NewIngredientChoice
        {
            get
            {
                return _newIngredientChoice;
            }

            set
            {
                SetProperty(ref _newIngredientChoice, value);
            }
        }

        private Ingredient _newIngredientIngredient;
        /// <summary>
        /// Read only when NewIngredientTypeIndex is 1; the ingredient's CommercialName becomes the
        /// displayed text.
        /// </summary>
        public Ingredient NewIngredientIngredient
        {
            get
            {
                return _newIngredientIngredient;
            }

            set
            {
                SetProperty(ref _newIngredientIngredient, value);
            }
        }

        private string _newIngredientOther;
        /// <summary>
        /// Read only when NewIngredientTypeIndex is 2; the text is used as both the ingredient name
        /// and its displayed text.
        /// </summary>
        public string NewIngredientOther
        {
            get
            {
                return _newIngredientOther;
            }

            set
            {
                SetProperty(ref _newIngredientOther, value);
            }
        }

        private double _newIngredientQuantity;
        /// <summary>
        /// Must be strictly greater than zero for the ingredient to validate.
        /// </summary>
        public double NewIngredientQuantity
        {
            get
            {
                return _newIngredientQuantity;
            }

            set
            {
                SetProperty(ref _newIngredientQuantity, value);
            }
        }

        private string _newIngredientUnit;
        /// <summary>
        /// Must contain non-whitespace text for the ingredient to validate.
        /// </summary>
        public string NewIngredientUnit
        {
            get
            {
                return _newIngredientUnit;
            }

            set
            {
                SetProperty(ref _newIngredientUnit, value);
            }
        }

        private bool _isIngredientEditButtonVisible;
        /// <summary>
        /// True while an existing ingredient is loaded into the form. It blocks deletion so the
        /// remembered index cannot shift, and a successful save clears it.
        /// </summary>
        public bool IsIngredientEditButtonVisible
        {
            get
            {
                return _isIngredientEditButtonVisible;
            }

            set
            {
                SetProperty(ref _isIngredientEditButtonVisible, value);
            }
        }

        private string _newStepDescription;
        /// <summary>
        /// Required for every step; whitespace-only text fails validation.
        /// </summary>
        public string NewStepDescription
        {
            get
            {
                return _newStepDescription;
            }

            set
            {
                SetProperty(ref _newStepDescription, value);
            }
        }

        private bool _isNewApplianceStep;
        /// <summary>
        /// Chooses whether SaveStep builds a RecipeApplianceStep or a plain RecipeStep. When true,
        /// the instruction text and a positive duration are also required.
        /// </summary>
        public bool IsNewApplianceStep
        {
            get
            {
                return _isNewApplianceStep;
            }

            set
            {
                SetProperty(ref _isNewApplianceStep, value);
            }
        }

        /// <summary>
        /// Initial instruction text. SaveStep resets the field to this same literal, so both places
        /// must be changed together.
        /// </summary>
        private string _newApplianceStepInstructions = "M=100;P=200;R=300;D=5";
        public string NewApplianceStepInstructions
        {
            get
            {
                return _newApplianceStepInstructions;
            }

            set
            {
                SetProperty(ref _newApplianceStepInstructions, value);
            }
        }

        private int _newApplianceStepInstructionsDuration;
        /// <summary>
        /// Must be greater than zero for an appliance step. It resets to 0 after each save, so
        /// every new appliance step needs a fresh value.
        /// </summary>
        public int NewApplianceStepInstructionsDuration
        {
            get
            {
                return _newApplianceStepInstructionsDuration;
            }

            set
            {
                SetProperty(ref _newApplianceStepInstructionsDuration, value);
            }
        }

        private bool _isStepEditButtonVisible;
        /// <summary>
        /// The step form's counterpart of IsIngredientEditButtonVisible: it blocks step deletion
        /// during an edit and is cleared by a successful save.
        /// </summary>
        public bool IsStepEditButtonVisible
        {
            get
            {
                return _isStepEditButtonVisible;
            }

            set
            {
                SetProperty(ref _isStepEditButtonVisible, value);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// A new Command instance wrapping the async method is built each time this property is
        /// read.
        /// </summary>
        public ICommand TakePhotoCommand
        {
            get
            {
                return new Command(async () => await TakePhoto());
            }
        }

        /// <summary>
        /// Confirms camera support, captures a photo, then stores its path on the recipe and shows
        /// it. A cancelled capture or a permission failure leaves everything unchanged.
        /// </summary>
        private async Task TakePhoto()
        {
            // Check if camera is available
            await CrossMedia.Current.Initialize();
            // The support flags are checked only after Initialize has completed, because they are
            // read from the initialised plugin.
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeCompositionCameraNotSupported);
                return;
            }

            // Take picture
            MediaFile file = null;
            try
            {
                // The photo is saved to the device album under the labelled directory and name, at
                // full size with compression quality 90.
                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = Labels.RecipeCompositionPhotoAlbumName,
                    Name = Labels.RecipeCompositionPhotoName,
                    SaveToAlbum = true,
                    PhotoSize = PhotoSize.Full,
                    CompressionQuality = 90,
                });
            }
            catch (Plugin.Media.Abstractions.MediaPermissionException ex)
            {
                // The permission error is shown as a toast. The file stays null, so the method
                // returns at the cancel check below.
                DependencyService.Get<IToastNotification>().LongAlert(String.Format(Labels.RecipeCompositionTakePhotoPermissionError, ex.Message));
            }

            // Process user cancel
            if (file == null)
                return;

            // Set the custom recipe image path
            if (CustomRecipe != null)
            {
                // Storing the path keeps the photo with the recipe when it is saved; the preview
                // below is updated even when there is no recipe.
                CustomRecipe.CustomRecipeImagePath = file.Path;
            }

            // Set the recipe image
            RecipeImageSource = ImageSource.FromFile(file.Path);
        }

        public ICommand PickPhotoCommand
        {
            get
            {
                return new Command(async () => await PickPhoto());
            }
        }

        /// <summary>
        /// Same flow as TakePhoto, but the user picks an existing image from the library and
        /// nothing is saved to an album.
        /// </summary>
        private async Task PickPhoto()
        {
            // Check if pick photo is supported
            await CrossMedia.Current.Initialize();
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeCompositionPickPhotoNotSupported);
                return;
            }

            // Pick a photo
            MediaFile file = null;
            try
            {
                file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                {
                    PhotoSize = PhotoSize.Full,
                    CompressionQuality = 90,
                });
            }
            catch (Plugin.Media.Abstractions.MediaPermissionException ex)
            {
                // The file stays null here as well, so a permission failure ends the method
                // without touching the image.
                DependencyService.Get<IToastNotification>().LongAlert(String.Format(Labels.RecipeCompositionPickPhotoPermissionError, ex.Message));
            }

            // Process user cancel
            if (file == null)
                return;

            // Set the custom recipe image path
            if (CustomRecipe != null)
            {
                CustomRecipe.CustomRecipeImagePath = file.Path;
            }

            // Set the recipe image
            RecipeImageSource = ImageSource.FromFile(file.Path);
        }

        public ICommand SaveCustomRecipeCommand
        {
            get
            {
                return new Command(async () => await SaveCustomRecipe());
            }
        }

        /// <summary>
        /// Saves only when name, content and default unit are non-blank, preparation time and
        /// default quantity are positive, and a type is selected. It relies on initialisation
        /// having left CustomRecipe non-null.
        /// </summary>
        private async Task SaveCustomRecipe()
        {
            // Check if infos are valid 
            if (!String.IsNullOrWhiteSpace(CustomRecipe.Name) &&
                !String.IsNullOrWhiteSpace(CustomRecipe.Content) && /*not empty*/
                CustomRecipe.PreparationTime > 0 && // not empty
                CustomRecipe.DefaultQuantity > 0 && // not empty
                !String.IsNullOrWhiteSpace(CustomRecipe.DefaultUnit) && // not empty
                SelectedRecipeType != null)
            {
                // Clearing the flag first means a save that passes validation is reported as
                // successful to FinishCustomRecipe.
                IsErrorVisible = false;
                // Save the edited custom recipe
                CustomRecipe.TypeId = SelectedRecipeType.Id;
                // The HTML description is rebuilt from Content on each save, with every newline
                // turned into a break tag; for example, "mix\nserve" becomes "mix<BR/>serve".
                CustomRecipe.Description = new HtmlWebViewSource { Html = CustomRecipe.Content.Replace("\n", "<BR/>") };

                // The returned Id replaces the recipe's Id, so a new recipe stops carrying -1 and
                // the next save passes the stored Id.
                CustomRecipe.Id = await _customRecipeService.AddOrUpdateCustomRecipe(CustomRecipe);
            }
            else
            {
                // A single generic message covers every failed field; the form does not say which
                // field was wrong.
                ErrorMessage = Labels.RecipeCompositionErrorMessage;
                IsErrorVisible = true;
            }

        }

        public ICommand FinishCustomRecipeCommand
        {
            get
            {
                return new Command(async () => await FinishCustomRecipe());
            }
        }

        /// <summary>
        /// Awaits the save before deciding, because IsErrorVisible only reflects this save once
        /// SaveCustomRecipe has finished.
        /// </summary>
        private async Task FinishCustomRecipe()
        {
            // Finishing saves first and then leaves the page, unless the save was refused.
            await SaveCustomRecipe();
            if (!IsErrorVisible)
                await NavigationService.GoBackAsync(this);
        }

        public ICommand SaveIngredientCommand
        {
            get
            {
                // The bool command parameter is true to append a new ingredient and false to
                // replace the one currently being edited.
                return new Command<bool>(SaveIngredient);
            }
        }

        /// <summary>
        /// Builds a RecipeIngredientQuantity from the form, then either appends it or swaps it in
        /// at the remembered edit index, and finally resets the form. Invalid input only shows the
        /// ingredient error message.
        /// </summary>
        private void SaveIngredient(bool isNewIngredient)
        {
            // Check if infos are valid 
            if (CustomRecipe != null && CheckIfIngredientInfosAreValids())
            {
                IsErrorVisible = false;
                RecipeIngredient recipeIngredient;
                // Each index produces a different RecipeIngredient subtype. Validation has already
                // ensured that the matching selection or text is present.
                switch (NewIngredientTypeIndex)
                {
                    case 0:
                        recipeIngredient = new RecipeIngredientChoiceByType
                        {
                            TypeId = NewIngredientChoice.Id, //Id of the ChoiceType
                            DisplayedIngredient = NewIngredientChoice.Name
                        };
                        break;
                    case 1:
                        recipeIngredient = new RecipeIngredientImposed
                        {
                            IngredientId = NewIngredientIngredient.Id,
                            DisplayedIngredient = NewIngredientIngredient.CommercialName
                        };
                        break;
                    case 2:
                        recipeIngredient = new RecipeIngredientExternal
                        {
                            IngredientName = NewIngredientOther,
                            DisplayedIngredient = NewIngredientOther
                        };
                        break;
                    default:
                        // Cannot be reached from the validated path, because
                        // CheckIfIngredientInfosAreValids returns false for any other index.
                        throw new Exception("BTM : The new ingredient must have a type");
                }

                var ridq = new RecipeIngredientQuantity
                {
                    RecipeIngredient = recipeIngredient,
                    Quantity = NewIngredientQuantity,
                    Unit = NewIngredientUnit
                };

                // Save the edited custom recipe
                if (isNewIngredient)
                {
                    // The collection is created on first use, because a new recipe may have no
                    // ingredient list yet.
                    if (CustomRecipe.Ingredients == null)
                    {
                        CustomRecipe.Ingredients = new System.Collections.ObjectModel.ObservableCollection<RecipeIngredientQuantity>();
                    }
                    CustomRecipe.Ingredients.Add(ridq);
                }
                else
                {
                    // Replacement keeps the item's position. With three items and index 1,
                    // RemoveAt leaves two and Insert puts the new item back second. An
                    // out-of-range index changes nothing, but the form is still reset below.
                    if (_editedIngredientIndex > -1 && _editedIngredientIndex < CustomRecipe.Ingredients.Count)
                    {
                        CustomRecipe.Ingredients.RemoveAt(_editedIngredientIndex);
                        CustomRecipe.Ingredients.Insert(_editedIngredientIndex, ridq);
                    }
                }

                //Clean all form controls
                NewIngredientTypeIndex = -1;
                NewIngredientChoice = null;
                NewIngredientIngredient = null;
                NewIngredientOther = "";
                NewIngredientQuantity = 0.0;
                NewIngredientUnit = "";
                // Hiding the edit button ends edit mode, which allows deletion again.
                IsIngredientEditButtonVisible = false;
            }
            else
            {
                ErrorMessage = Labels.RecipeCompositionIngredientErrorMessage;
                IsErrorVisible = true;
            }
        }

        public ICommand EditIngredientCommand
        {
            get
            {
                return new Command<RecipeIngredientQuantity>(EditIngredient);
            }
        }

        /// <summary>
        /// Only ingredients already in the recipe can be edited. The form is filled first, then
        /// IndexOf records the position of the first matching item for SaveIngredient.
        /// </summary>
        private void EditIngredient(RecipeIngredientQuantity ridq)
        {
            if (CustomRecipe?.Ingredients != null && CustomRecipe.Ingredients.Contains(ridq))
            {
                IsIngredientEditButtonVisible = true;
                LoadIngredientInfos(ridq);
                _editedIngredientIndex = CustomRecipe.Ingredients.IndexOf(ridq);
            }
        }
        /// <summary>
        /// Stays at -1 until an edit starts and is not reset after a save. Whether it is used
        /// depends on the flag passed to SaveIngredient.
        /// </summary>
        private int _editedIngredientIndex = -1;

        public ICommand DeleteIngredientCommand
        {
            get
            {
                return new Command<RecipeIngredientQuantity>(DeleteIngredient);
            }
        }

        /// <summary>
        /// Refuses to delete while an ingredient is being edited, because removing an item would
        /// invalidate the remembered edit index.
        /// </summary>
        private void DeleteIngredient(RecipeIngredientQuantity ridq)
        {
            if (IsIngredientEditButtonVisible)
            {
                DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeCompositionIngredientDeleteDisabledToastMessage);
            }
            else
            {
                if (CustomRecipe?.Ingredients != null && CustomRecipe.Ingredients.Contains(ridq))
                {
                    CustomRecipe.Ingredients.Remove(ridq);
                }
            }
        }

        public ICommand SaveStepCommand
        {
            get
            {
                return new Command<bool>(SaveStep);
            }
        }

        /// <summary>
        /// Builds a plain or appliance step from the form, numbers it, then appends it or replaces
        /// the edited step before resetting the form. Invalid input only shows the step error
        /// message.
        /// </summary>
        private void SaveStep(bool isNewStep)
        {
            // Check if infos are valid 
            if (CustomRecipe != null && CheckIfStepInfosAreValids())
            {
                IsErrorVisible = false;
                RecipeStep recipeStep;
                if (IsNewApplianceStep)
                {
                    recipeStep = new RecipeApplianceStep
                    {
                        ApplianceInstruction = NewApplianceStepInstructions,
                        ApplianceInstructionDuration = NewApplianceStepInstructionsDuration
                    };
                }
                else
                {
                    recipeStep = new RecipeStep();
                }

                recipeStep.Description = NewStepDescription;

                // Save the edited custom recipe
                if (isNewStep)
                {
                    if (CustomRecipe.Steps == null)
                    {
                        CustomRecipe.Steps = new System.Collections.ObjectModel.ObservableCollection<RecipeStep>();
                    }
                    // Step numbers are 1-based and follow list position; with two existing steps,
                    // the new one becomes step 3.
                    recipeStep.StepNumber = CustomRecipe.Steps.Count + 1;
                    CustomRecipe.Steps.Add(recipeStep);
                }
                else
                {
                    if (_editedStepIndex > -1 && _editedStepIndex < CustomRecipe.Steps.Count)
                    {
                        // The replacement takes the number of the position it fills, so the
                        // numbering stays continuous.
                        recipeStep.StepNumber = _editedStepIndex + 1;
                        CustomRecipe.Steps.RemoveAt(_editedStepIndex);
                        CustomRecipe.Steps.Insert(_editedStepIndex, recipeStep);
                    }
                }

                //Clean all form controls
                NewStepDescription = "";
                IsNewApplianceStep = false;
                // Restores the same default instruction text that the field starts with.
                NewApplianceStepInstructions = "M=100;P=200;R=300;D=5";
                NewApplianceStepInstructionsDuration = 0;
                IsStepEditButtonVisible = false;
            }
            else
            {
                ErrorMessage = Labels.RecipeCompositionStepErrorMessage;
                IsErrorVisible = true;
            }
        }

        public ICommand EditStepCommand
        {
            get
            {
                return new Command<RecipeStep>(EditStep);
            }
        }

        /// <summary>
        /// Loads an existing step into the form and records its position by IndexOf, for use when
        /// SaveStep is called with false.
        /// </summary>
        private void EditStep(RecipeStep step)
        {
            if (CustomRecipe?.Steps != null && CustomRecipe.Steps.Contains(step))
            {
                IsStepEditButtonVisible = true;
                LoadStepInfos(step);
                _editedStepIndex = CustomRecipe.Steps.IndexOf(step);
            }
        }
        /// <summary>
        /// Stays at -1 until a step edit starts; SaveStep ignores any value outside the current
        /// list bounds.
        /// </summary>
        private int _editedStepIndex = -1;

        public ICommand DeleteStepCommand
        {
            get
            {
                return new Command<RecipeStep>(DeleteStep);
            }
        }

        /// <summary>
        /// Blocked while a step is being edited, so the remembered index cannot shift. Otherwise it
        /// removes the step and renumbers the ones after it.
        /// </summary>
        private void DeleteStep(RecipeStep step)
        {
            if (IsStepEditButtonVisible)
            {
                DependencyService.Get<IToastNotification>().LongAlert(Labels.RecipeCompositionStepDeleteDisabledToastMessage);
            }
            else
            {
                if (CustomRecipe?.Steps != null && CustomRecipe.Steps.Contains(step))
                {
                    int index = CustomRecipe.Steps.IndexOf(step);
                    CustomRecipe.Steps.Remove(step);
                    // Renumbers only from the removed position onward, since earlier steps keep
                    // their numbers. With steps 1, 2 and 3, removing step 2 makes step 3 become
                    // step 2.
                    for (int i = index; i < CustomRecipe.Steps.Count; ++i) {  // Edit index of every following steps
                        CustomRecipe.Steps[i].StepNumber = i + 1;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adopts or creates the recipe, applies defaults to a new one, loads its image and every
        /// lookup list, and pre-selects its type. All of this must finish before the pickers and
        /// the edit loaders can work.
        /// </summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            // The custom recipe may have been passed from another page
            CustomRecipe = Parameter;

            // Recipe types are loaded before the recipe is checked, so they are available for the
            // type pre-selection at the end.
            AllRecipeTypes = await _recipeTypeService.GetRecipeTypes();

            if (CustomRecipe == null)
            {
                // Init the recipe in case of a new creation
                CustomRecipe = new Recipe();
                // The Id -1 marks an unsaved recipe; SaveCustomRecipe replaces it with the Id
                // returned by the service.
                CustomRecipe.Id = -1;
            }

            // This also matches a passed recipe whose Id is still -1, and resets its mode,
            // quantity, unit, preparation time and image source to the defaults.
            if (CustomRecipe.Id == -1)
            { //New recipe case
                CustomRecipe.Mode = RecipeMode.Custom;
                CustomRecipe.DefaultQuantity = Configuration.Consts.CONST_CUSTOM_RECIPE_DEFAULT_QUANTITY;
                CustomRecipe.DefaultUnit = "mL";
                CustomRecipe.PreparationTime = Configuration.Consts.CONST_CUSTOM_RECIPE_DEFAULT_PREPARATION_TIME;
                // The default image name is used for a new recipe until a photo is taken or
                // picked.
                CustomRecipe.Source = "img_default.png"; //if no image taken
            }

            // Set the recipe image
            RecipeImageSource = Helpers.RecipeHelper.GetImageSourceFromPath(CustomRecipe.CustomRecipeImagePath);
        
            // Both ingredient lists must be loaded before EditIngredient runs, because
            // LoadIngredientInfos looks up the selected items in them.
            AllIngredientTypes = await _ingredientTypeService.GetIngredientTypes();
            AllIngredients = await _ingredientService.GetAllIngredients();

            // A TypeId of zero or less means no type, so nothing is pre-selected. Find returns
            // null for an unknown Id, which also leaves the selection empty.
            if (CustomRecipe.TypeId > 0)
            {
                // Pre-select the recipe type
                if (AllRecipeTypes != null)
                {
                    SelectedRecipeType = AllRecipeTypes.Find(x => x.Id == CustomRecipe.TypeId);
                }
            }
        }

        /// <summary>
        /// There is no work to do after navigation; the method returns a completed task.
        /// </summary>
        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        // Check if infos (quantity and unit) are completed and the ingredient type is selected
        private bool CheckIfIngredientInfosAreValids()
        {
            // Quantity and unit are required for every kind of ingredient, so they are checked
            // before the kind-specific selection.
            if (NewIngredientQuantity <= 0.0 || String.IsNullOrWhiteSpace(NewIngredientUnit))
                return false;

            // Each kind requires its own selection or text; an index of -1 or any other unknown
            // value is rejected.
            switch (NewIngredientTypeIndex)
            {
                case 0:
                    return NewIngredientChoice != null;
                case 1:
                    return NewIngredientIngredient != null;
                case 2:
                    return !String.IsNullOrWhiteSpace(NewIngredientOther);
                default:
                    return false;
            }
        }

        // Load the ingredient in view
        private void LoadIngredientInfos(RecipeIngredientQuantity ridq)
        {
            // Casts the ingredient to the subtype indicated by its Type and selects the matching
            // form index and picker item. A kind outside the three cases leaves those fields
            // unchanged.
            if (ridq?.RecipeIngredient != null)
            {
                switch (ridq.RecipeIngredient.Type)
                {
                    case RecipeIngredient.RecipeIngredientType.ChoiceByType:
                        NewIngredientTypeIndex = 0;
                        NewIngredientChoice = AllIngredientTypes.First(x => x.Id == ((RecipeIngredientChoiceByType)ridq.RecipeIngredient).TypeId);
                        break;

                    case RecipeIngredient.RecipeIngredientType.Imposed:
                        NewIngredientTypeIndex = 1;
                        NewIngredientIngredient = AllIngredients.First(x => x.Id == ((RecipeIngredientImposed)ridq.RecipeIngredient).IngredientId);
                        break;

                    case RecipeIngredient.RecipeIngredientType.External:
                        NewIngredientTypeIndex = 2;
                        NewIngredientOther = ((RecipeIngredientExternal)ridq.RecipeIngredient).IngredientName;
                        break;
                }
            }
            // Quantity and unit are copied for every ingredient kind.
            NewIngredientQuantity = ridq.Quantity;
            NewIngredientUnit = ridq.Unit;
        }

        // Check if infos described are valid
        private bool CheckIfStepInfosAreValids()
        {
            // A description is required for every kind of step.
            if (String.IsNullOrWhiteSpace(NewStepDescription))
                return false;
            if (IsNewApplianceStep) // Check attached machine instructions
            {
                // Appliance steps also need instruction text and a positive duration.
                return !String.IsNullOrWhiteSpace(NewApplianceStepInstructions) && NewApplianceStepInstructionsDuration > 0;
            }
            return true;
        }

        // Load the step in view
        private void LoadStepInfos(RecipeStep step)
        {
            // A step that is not an appliance step leaves the instruction and duration fields as
            // they were, which after a save are the reset defaults.
            if (step != null)
            {
                NewStepDescription = step.Description;
                IsNewApplianceStep = step.IsApplianceStep;
                if (step.IsApplianceStep)
                {
                    // The cast depends on IsApplianceStep being true only for RecipeApplianceStep
                    // instances, the type that SaveStep creates for appliance steps.
                    NewApplianceStepInstructions = ((RecipeApplianceStep)step).ApplianceInstruction;
                    NewApplianceStepInstructionsDuration = ((RecipeApplianceStep)step).ApplianceInstructionDuration;
                }
            }
        }

        #endregion
    }
}
