/*
 * Holds the state for a page of ingredients, grouped into one carousel section per ingredient
 * type. RefreshList rebuilds every section when the view appears and after the filter popup
 * reports a new filter. It fetches the types and makes an empty section for each one. When the
 * user is connected, it puts a favourites section (TypeId -2) at index 0. It then loads each
 * type's ingredients, updates the filter's option lists and applies the filter. The filter, the
 * shown section index and the first-refresh flag are kept between refreshes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using EvlaNo.AppMobile.Core.Extensions;
using EvlaNo.AppMobile.Core.Models;
using EvlaNo.AppMobile.Core.Resources;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public class MyIngredientsViewModel : ViewModelBase<string>
    {
        private readonly IIngredientService _ingredientService;
        private readonly IIngredientTypeService _ingredientTypeService;
        private readonly IUserService _userService;
        private readonly IPopupService _popupService;

        /// <summary>
        /// Position in AllTypeIngredients of the section the carousel shows. While the user is
        /// connected, index 0 is the favourites section.
        /// </summary>
        private int _displayedTypeIndex;
        private ObservableCollection<IngredientsListByType> _allTypeIngredientsList;
        /// <summary>
        /// Typed as object so it can take whatever the view reports as tapped. Only an Ingredient
        /// leads to navigation.
        /// </summary>
        private object _lastTappedIngredient;
        /// <summary>
        /// This is the filter handed to the popup. Each refresh also overwrites its OriginList and
        /// CertificationList.
        /// </summary>
        private IngredientFilter _filter;
        /// <summary>
        /// Stays true until the first refresh made while connected. That refresh moves the carousel
        /// past the favourites section.
        /// </summary>
        private bool _isFirstRefresh;

        public override string Title => Labels.MyIngredientsTitle;

        public int DisplayedTypeIndex
        {
            get => _displayedTypeIndex;
            set => SetProperty(ref _displayedTypeIndex, value);
        }

        public ObservableCollection<IngredientsListByType> AllTypeIngredients
        {
            get => _allTypeIngredientsList;
            set => SetProperty(ref _allTypeIngredientsList, value);
        }

        public object LastTappedIngredient
        {
            get => _lastTappedIngredient;
            set => SetProperty(ref _lastTappedIngredient, value);
        }

        public IngredientFilter Filter
        {
            get => _filter;
            set => SetProperty(ref _filter, value);
        }

        /// <summary>
        /// The getter builds a new Command each time it is read.
        /// </summary>
        public ICommand GoToIngredientDetailViewCommand => new Command(async () => await GoToIngredientDetailView());

        private async Task GoToIngredientDetailView()
        {
            // Navigation needs an Ingredient with an Id other than -1, and an in-range, non-null
            // displayed section. Otherwise the tap does nothing.
            if (LastTappedIngredient is Ingredient tappedIngredient 
                && AllTypeIngredients != null
                && DisplayedTypeIndex >= 0
                && DisplayedTypeIndex < AllTypeIngredients.Count
                && AllTypeIngredients[DisplayedTypeIndex] != null
                && tappedIngredient.Id != -1)
            {
                // Only the type id and the ingredient id are passed on, not the loaded list.
                var param = new IngredientsListAndSelectedIndex
                {
                    IngredientTypeId = tappedIngredient.TypeId,
                    SelectedIngredientId = tappedIngredient.Id
                };
                await NavigationService.NavigateToInsideParentAsync<IngredientDetailViewModel, IngredientsListAndSelectedIndex>(param);
            }
        }

        public ICommand ShowPopupFilterIngredientCommand => new Command(async () => await ShowPopupFilterIngredient());

        private Task ShowPopupFilterIngredient()
        {
            // FilterChanged is the callback, so a confirmed filter from the popup triggers a full
            // rebuild.
            return _popupService.ShowPopupFilterIngredient(_filter, FilterChanged);
        }

        public MyIngredientsViewModel(ILogProvider logProvider,
                                    INavigationService navigationService,
                                    IIngredientService ingredientService,
                                    IIngredientTypeService ingredientTypeService,
                                    IUserService userService,
                                    IPopupService popupService) : base(logProvider, navigationService)
        {
            // The filter starts empty, so the first refresh filters against default settings.
            _isFirstRefresh = true;
            _filter = new IngredientFilter();
            _ingredientService = ingredientService;
            _ingredientTypeService = ingredientTypeService;
            _userService = userService;
            _popupService = popupService;
        }

        /// <summary>
        /// Runs on every appearance, so returning to the page reloads all sections with the current
        /// filter.
        /// </summary>
        public override async void ViewAppearing()
        {
            base.ViewAppearing();

            await RefreshList();
        }
        
        public override async Task InitializeBeforeNavigationAsync()
        {
            await Task.FromResult(0);
        }
        
        public override async Task InitializeAfterNavigationAsync()
        {
            await Task.FromResult(0);
        }

        private async Task RefreshList()
        {
            var ingredientTypes = new ObservableCollection<IngredientType>(await  _ingredientTypeService.GetIngredientTypes());

            // With no types at all, one placeholder section (TypeId -1) shows the no-type error
            // instead.
            if (ingredientTypes?.Count == 0)
            {
                AllTypeIngredients = new ObservableCollection<IngredientsListByType>();
                AllTypeIngredients.Add(new IngredientsListByType()
                {
                    TypeId = -1,
                    TypeName = Labels.IngredientsNoTypeErrorTitle,
                    Ingredients = new ObservableCollection<Ingredient>(),
                    ErrorMessage = Labels.IngredientsNoTypeErrorMessage
                });
            }
            else
            {
                var myOwnIngredientsUnfiltered = new List<Ingredient>();
                // The index is read before the collection is replaced, so the rebuild can restore
                // it.
                var displayedTypeIndex = DisplayedTypeIndex;

                // Example: on the first connected refresh with types A and B, the sections become
                // [favourites, A, B]. Index 1 then shows A rather than the favourites.
                if (_userService.IsConnected && _isFirstRefresh)
                {
                    displayedTypeIndex = 1;
                    _isFirstRefresh = false;
                }
                
                AllTypeIngredients = new ObservableCollection<IngredientsListByType>();
                foreach (var ingredientType in ingredientTypes)
                {
                    AllTypeIngredients.Add(new IngredientsListByType()
                    {
                        TypeId = ingredientType.Id,
                        TypeName = ingredientType.Name,
                        Ingredients = new ObservableCollection<Ingredient>(),
                        ErrorMessage = null
                    });
                }

                if (_userService.IsConnected)
                {
                    // The check keeps the favourites section to a single -2 entry.
                    if (!AllTypeIngredients.Any(x => x.TypeId == -2))
                    {
                        AllTypeIngredients.Insert(0, new IngredientsListByType()
                        {
                            TypeId = -2,
                            TypeName = Labels.MyOwnIngredientsSectionTitle,
                            Ingredients = new ObservableCollection<Ingredient>(),
                            ErrorMessage = null
                        });
                    }
                }
                // Binding the new, still empty list pulls the carousel back to the first section,
                // so the chosen one is shown again once the sections are there.
                DisplayedTypeIndex = displayedTypeIndex;

                // Types are loaded one after another, one service call per section. The favourites
                // section is skipped because its content comes from the others.
                for (int i = 0; i < AllTypeIngredients.Count; i++)
                {
                    if (AllTypeIngredients[i].TypeId != -2)
                    {
                        var unfilteredList = await _ingredientService.GetIngredientsByType(AllTypeIngredients[i].TypeId);

                        if (unfilteredList != null)
                        {
                            // The filter's origin and certification options are recomputed from
                            // each fetched list together with the current options, before that
                            // list is filtered.
                            _filter.OriginList = unfilteredList.UpdateOriginList(_filter.OriginList.ToList());
                            _filter.CertificationList = unfilteredList.UpdateCertificationList(_filter.CertificationList.ToList());

                            var ingredients = new ObservableCollection<Ingredient>(unfilteredList.FilterBy(_filter));

                            // If the filter leaves nothing, the section keeps its empty collection
                            // and shows the empty-type message.
                            if (ingredients?.Count() > 0)
                            {
                                AllTypeIngredients[i].Ingredients = ingredients;
                                if (_userService.IsConnected)
                                {
                                    // Favourites come from the already filtered lists, so each one
                                    // appears both in its type section and in the favourites
                                    // section.
                                    myOwnIngredientsUnfiltered.AddRange(ingredients.Where(x => x.IsFavorite));
                                }
                            }
                            else
                            {
                                AllTypeIngredients[i].ErrorMessage = Labels.IngredientsEmptyTypeMessage;
                            }
                        }
                    }
                }

                if (_userService.IsConnected)
                {
                    var myOwnIngredients = myOwnIngredientsUnfiltered.FilterBy(_filter);
                    // The test uses the count before this second filtering. If any favourite was
                    // gathered, section 0 gets the filtered result. If none was gathered, section
                    // 0 shows the own-empty message.
                    if (myOwnIngredients != null && myOwnIngredientsUnfiltered.Count > 0)
                    {
                        if (AllTypeIngredients.Any())
                        {
                            AllTypeIngredients[0].Ingredients = new ObservableCollection<Ingredient>(myOwnIngredients);
                        }
                    }
                    else
                    {
                        // While connected, section 0 is the -2 section inserted at the front
                        // earlier in this refresh.
                        AllTypeIngredients[0].ErrorMessage = Labels.IngredientsOwnEmptyTypeMessage;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the popup's filter and rebuilds. DisplayedTypeIndex is left alone, so the same
        /// section stays shown.
        /// </summary>
        private async void FilterChanged(IngredientFilter filter)
        {
            Filter = filter;
            await RefreshList();
        }
    }
}
