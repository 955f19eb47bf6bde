/*
 * Shows recipes in sections, one per recipe type, and the view pages through them by
 * DisplayedTypeIndex. Each time the view appears, and each time the filter popup reports a new
 * filter, RefreshRecipeList rebuilds AllTypeRecipes from the type service. It then fills each
 * section from the recipe service, passed through FilterBy with the current Filter. For a
 * connected user, a section with TypeId -2 is put first and holds the user's own recipes. A tap
 * stored in LastTappedRecipe is routed by GoToRecipeDetailViewCommand either to composing a new
 * recipe or to the detail screen.
 */
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using EvlaNo.AppMobile.Core.Extensions;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public class MyRecipesViewModel : ViewModelBase<string>
    {
        #region Champs

        private readonly IRecipeService _recipeService;
        private readonly IRecipeTypeService _recipeTypeService;
        private readonly IUserService _userService;
        private readonly IPopupService _popupService;

        /// <summary>
        /// Cleared only by the first refresh made while connected, so the index override below
        /// applies once.
        /// </summary>
        private bool _isFirstRefresh = true;
        private int _displayedTypeIndex;
        private ObservableCollection<RecipesListByType> _allTypeRecipesList;
        private object _lastTappedRecipe;
        private RecipeFilter _filter = new RecipeFilter();

        #endregion

        #region Commands

        /// <summary>
        /// Each read of the property returns a new Command whose async lambda runs
        /// GoToRecipeDetailView without the caller awaiting it.
        /// </summary>
        public ICommand GoToRecipeDetailViewCommand => new Command(async () => await GoToRecipeDetailView());
        private async Task GoToRecipeDetailView()
        {
            // Acts only when the last tap was a Recipe and DisplayedTypeIndex points at an
            // existing, non-null section; the section is only checked, not used afterwards.
            if (LastTappedRecipe is Recipe tappedRecipe &&
                AllTypeRecipes != null &&
                DisplayedTypeIndex >= 0 && DisplayedTypeIndex < AllTypeRecipes.Count &&
                AllTypeRecipes[DisplayedTypeIndex] != null)
            {
                // The trailing "create your own" card added by RefreshRecipeList carries
                // RecipeMode.AddNew and its section's TypeId.
                if (tappedRecipe.Mode == RecipeMode.AddNew)
                {
                    // Composition opens only when this call resolves to true.
                    if (await _userService.RequestPopupIfUserNotConnected())
                    {
                        // The new recipe gets Id -1 and keeps the tapped card's TypeId.
                        var newRecipe = new Recipe { Id = -1, TypeId = tappedRecipe.TypeId };
                        await NavigationService.NavigateToInsideParentAsync<RecipeCompositionViewModel, Recipe>(newRecipe);
                    }
                }
                else
                {
                    // The detail screen receives the type id and recipe id, not the loaded list.
                    var indexAndList = new RecipesListAndSelectedIndex { RecipeTypeId = tappedRecipe.TypeId, SelectedRecipeId = tappedRecipe.Id };
                    await NavigationService.NavigateToInsideParentAsync<RecipeDetailViewModel, RecipesListAndSelectedIndex>(indexAndList);
                }
            }
        }

        public ICommand ShowPopupFilterRecipeCommand => new Command(async () => await ShowPopupFilterRecipe());
        /// <summary>
        /// FilterChanged is handed to the popup as a callback, so a chosen filter is stored and the
        /// list reloaded.
        /// </summary>
        private Task ShowPopupFilterRecipe() => _popupService.ShowPopupFilterRecipe(Filter, FilterChanged);

        #endregion Commands

        #region Overrides

        public MyRecipesViewModel(ILogProvider logProvider,
                                        INavigationService navigationService,
                                        IRecipeService recipeService,
                                        IRecipeTypeService recipeTypeService,
                                        IUserService userService,
                                        IPopupService popupService)
            : base(logProvider, navigationService)
        {
            _recipeService = recipeService;
            _recipeTypeService = recipeTypeService;
            _userService = userService;
            _popupService = popupService;
        }

        public override string Title => Labels.MyRecipesTitle;

        /// <summary>
        /// The whole list reloads on every appearance, after the base handling.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            await RefreshRecipeList();
        }

        /// <summary>
        /// Nothing is prepared around navigation; the list loads in ViewAppearing.
        /// </summary>
        public override async Task InitializeBeforeNavigationAsync()
        {
            await Task.FromResult(0);
        }

        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        #endregion Overrides

        /// <summary>
        /// Filter must be set before the reload, because RefreshRecipeList reads _filter when
        /// filtering each section.
        /// </summary>
        private async void FilterChanged(RecipeFilter filter)
        {
            Filter = filter;
            await RefreshRecipeList();
        }

        private async Task RefreshRecipeList()
        {
            var recipeTypes = new ObservableCollection<RecipeType>(await _recipeTypeService.GetRecipeTypes());
            // With no recipe types, one placeholder section with TypeId -1 carries the error title
            // and message, and no recipes are loaded.
            if (recipeTypes?.Count == 0)
            {
                AllTypeRecipes = new ObservableCollection<RecipesListByType>();
                AllTypeRecipes.Add(new RecipesListByType
                {
                    TypeId = -1,
                    TypeName = Labels.RecipesNoTypeErrorTitle,
                    Recipes = new ObservableCollection<Recipe>(),
                    ErrorMessage = Labels.RecipesNoTypeErrorMessage
                });
            }
            else
            {
                // The shown section is kept across reloads, except that the first reload made
                // while connected moves it to 1, the first type section once the own-recipes
                // section sits at 0.
                var displayedTypeIndex = DisplayedTypeIndex;
                if (_userService.IsConnected && _isFirstRefresh)
                {
                    displayedTypeIndex = 1;
                    _isFirstRefresh = false;
                }
                AllTypeRecipes = new ObservableCollection<RecipesListByType>();
                foreach (var recipeType in recipeTypes)
                {
                    AllTypeRecipes.Add(new RecipesListByType
                    {
                        TypeId = recipeType.Id,
                        TypeName = recipeType.Name,
                        Recipes = new ObservableCollection<Recipe>(),
                        ErrorMessage = null
                    });
                }
                // Unless a type already has TypeId -2, connected users get the own-recipes section
                // at index 0, shifting every type section up by one; types A and B become own, A,
                // B.
                if (_userService.IsConnected && !AllTypeRecipes.Any(x => x.TypeId == -2))
                {
                    AllTypeRecipes.Insert(0, new RecipesListByType
                    {
                        TypeId = -2,
                        TypeName = Labels.MyOwnRecipesSectionTitle,
                        Recipes = new ObservableCollection<Recipe>(),
                        ErrorMessage = null
                    });
                }
                // Binding the new, still empty list pulls the carousel back to the first section,
                // so the chosen one is shown again once the sections are there.
                DisplayedTypeIndex = displayedTypeIndex;


                // Sections load one after another, each awaiting its own call; the -2 section is
                // skipped here and filled below.
                for (int i = 0; i < AllTypeRecipes.Count; i++)
                {
                    if (AllTypeRecipes[i].TypeId != -2)
                    {
                        var unfilteredList = await _recipeService.GetRecipesByType(AllTypeRecipes[i].TypeId, true);
                        // A null result leaves that section empty, without the add card.
                        if (unfilteredList != null)
                        {
                            var recipes = new ObservableCollection<Recipe>(unfilteredList.FilterBy(_filter));
                            var createOwnRecipe = new Recipe
                            {
                                Name = Labels.RecipeCreateYourOwn,
                                Source = "img_default.png",
                                TypeId = AllTypeRecipes[i].TypeId,
                                Mode = RecipeMode.AddNew
                            };
                            // The add card is appended after filtering, so it always comes last
                            // and the filter never removes it.
                            recipes.Add(createOwnRecipe);

                            // Sections were just created empty, so this replaces each loaded
                            // section's list.
                            if (AllTypeRecipes[i].Recipes.Count == 0)
                            {
                                AllTypeRecipes[i].Recipes = recipes;
                            }
                        }
                    }
                }

                //Les recettes personnels
                if (_userService.IsConnected)
                {
                    var myOwnRecipesUnfiltered = await _recipeService.GetMyOwnRecipes();
                    var myOwnRecipes = myOwnRecipesUnfiltered.FilterBy(_filter).ToList();
                    // Section 0 gets the own recipes only when both the unfiltered and filtered
                    // lists are non-empty; otherwise it gets the empty-own-recipes message, even
                    // when only the filter hid them.
                    if (myOwnRecipes != null && myOwnRecipesUnfiltered.Count() > 0 && myOwnRecipes.Count > 0)
                    {
                        if (AllTypeRecipes.Any())
                        {
                            AllTypeRecipes[0].Recipes = new ObservableCollection<Recipe>(myOwnRecipes);
                        }
                    }
                    else
                    {
                        AllTypeRecipes[0].ErrorMessage = Labels.RecipesOwnEmptyTypeMessage;
                    }
                }

            }
        }

        #region Propriétés

        /// <summary>
        /// Index into AllTypeRecipes of the shown section; GoToRecipeDetailView checks it against
        /// the list's bounds.
        /// </summary>
        public int DisplayedTypeIndex
        {
            get => _displayedTypeIndex;
            set => SetProperty(ref _displayedTypeIndex, value);
        }

        public ObservableCollection<RecipesListByType> AllTypeRecipes
        {
            get => _allTypeRecipesList;
            set => SetProperty(ref _allTypeRecipesList, value);
        }

        /// <summary>
        /// Held as object; GoToRecipeDetailView acts only when it is a Recipe.
        /// </summary>
        public object LastTappedRecipe
        {
            get => _lastTappedRecipe;
            set => SetProperty(ref _lastTappedRecipe, value);
        }

        /// <summary>
        /// Passed to the filter popup and applied by RefreshRecipeList through FilterBy.
        /// </summary>
        public RecipeFilter Filter
        {
            get => _filter;
            set => SetProperty(ref _filter, value);
        }

        #endregion
    }
}
