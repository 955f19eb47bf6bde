/*
 * Navigates a Xamarin.Forms app by view-model type. Each navigation asks IViewModelManager for the
 * page matching the view model and builds and binds the view model from the Autofac scope. The
 * page is then pushed either wrapped in a new bar-less NavigationPage on the main page, or
 * directly onto the NavigationPage nested inside a MasterDetailPage or MultiPage. InitializeAsync
 * or InitializeFromDeeplinkAsync must run first, because they store the container that every later
 * call resolves from. A deep link becomes a target page pushed normally, with earlier pages
 * inserted beneath it, so the user lands on the target with a back stack already built.
 */
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Core.DeepLinking;
using Dorbetor.Prileno.Framework.Xamarin.Extensions;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.Services
{
    public class NavigationService : INavigationService
    {
        #region ATTRIBUTES

        /// <summary>
        /// Stays null until one of the Initialize methods sets it.
        /// </summary>
        private ILifetimeScope _container;
        private IViewModelManager _viewModelManager;

        #endregion ATTRIBUTES

        #region PROPERTIES

        /// <summary>
        /// Returns the view model of the entry just below the top of the current stack; a
        /// NavigationPage entry yields its root page's view model, since pages pushed outside a
        /// parent are wrapped. It needs at least two entries in the stack, which GoBackAsync checks
        /// through CanGoBack first.
        /// </summary>
        public ViewModelBase PreviousPageViewModel
        {
            get
            {
                Page page = NestedOrMainPage.Navigation.NavigationStack[NestedOrMainPage.Navigation.NavigationStack.Count - 2];
                if (page is NavigationPage navPage)
                {
                    return navPage.RootPage.BindingContext as ViewModelBase;
                }

                return page.BindingContext as ViewModelBase;
            }
        }

        /// <summary>
        /// True only when the current stack holds more than its root page.
        /// </summary>
        public bool CanGoBack
            => NestedOrMainPage?.Navigation?.NavigationStack != null
                                && NestedOrMainPage.Navigation.NavigationStack.Count > 1;

        public bool IsInitialized { get; set; }

        /// <summary>
        /// Looks for the NavigationPage nested in the app shell. It starts from the detail of a
        /// MasterDetailPage, found either as the main page or as the current page of a main
        /// NavigationPage, and otherwise from the main page. It then returns the current child of a
        /// MultiPage, or of a MultiPage shown inside a NavigationPage, when that child is a
        /// NavigationPage, and null otherwise.
        /// </summary>
        private NavigationPage NestedNavigationPage
        {
            get
            {
                Page currentPage;
                if (Application.Current.MainPage is MasterDetailPage mdp)
                {
                    currentPage = mdp.Detail;
                }
                else if (Application.Current.MainPage is NavigationPage np
                    && np.CurrentPage is MasterDetailPage mdp2)
                {
                    currentPage = mdp2.Detail;
                }
                else
                {
                    currentPage = Application.Current.MainPage;
                }

                if (currentPage is MultiPage<Page> mp)
                    return mp.CurrentPage as NavigationPage;

                return ((currentPage as NavigationPage)?.CurrentPage as MultiPage<Page>)?.CurrentPage as NavigationPage;
            }
        }

        /// <summary>
        /// Falls back to the main page when nothing is nested; the result is null if the main page
        /// is not a NavigationPage either.
        /// </summary>
        private NavigationPage NestedOrMainPage => (NestedNavigationPage ?? Application.Current.MainPage) as NavigationPage;

        #endregion PROPERTIES

        #region LIFECYCLE

        public NavigationService(IViewModelManager viewModelManager)
        {
            _viewModelManager = viewModelManager;
        }

        public async Task InitializeAsync<TViewModel>(ILifetimeScope container)
            where TViewModel : ViewModelBase
        {
            _container = container;
            // The final true makes the view model's after-navigation initialization run right
            // after the page is shown.
            await InternalNavigateToAsync<TViewModel, object>(false, null, false, true);
            IsInitialized = true;
        }

        public async Task InitializeFromDeeplinkAsync(Uri deeplink, ILifetimeScope container)
        {
            _container = container;
            await NavigateToDeepLinkAsync(deeplink);
            IsInitialized = true;
        }

        public Task NavigateToAsync<TViewModel>()
            where TViewModel : ViewModelBase
        {
            return InternalNavigateToAsync<TViewModel, object>(false, null, false, true);
        }

        public Task NavigateToAsync<TViewModel, TParam>(TParam parameter)
            where TViewModel : ViewModelBase<TParam>
        {
            // setParameter true hands the parameter to the new view model; insideParent false
            // wraps the page in its own NavigationPage on the main page.
            return InternalNavigateToAsync<TViewModel, TParam>(true, parameter, false, true);
        }

        public Task NavigateToInsideParentAsync<TViewModel, TParam>(TParam parameter)
            where TViewModel : ViewModelBase<TParam>
        {
            // Pushes the page unwrapped onto the nested NavigationPage, or onto the main page if
            // there is none, so it stays inside the current tab or detail.
            return InternalNavigateToAsync<TViewModel, TParam>(true, parameter, true, true);
        }

        public Task NavigateToInsideParentAsync<TViewModel>()
            where TViewModel : ViewModelBase
        {
            return InternalNavigateToAsync<TViewModel, object>(false, null, true, true);
        }

        #endregion LIFECYCLE

        #region PUBLIC METHODS

        /// <summary>
        /// Removes the entry just below the top, so the stack [A, B, C] becomes [A, C]; with fewer
        /// than two entries nothing changes.
        /// </summary>
        public async Task RemoveLastFromBackStackAsync()
        {
            var navPage = NestedOrMainPage;
            if (navPage?.Navigation?.NavigationStack != null
                && navPage.Navigation.NavigationStack.Count >= 2)
            {
                navPage.Navigation.RemovePage(navPage.Navigation.NavigationStack[navPage.Navigation.NavigationStack.Count - 2]);
            }

            await Task.FromResult(0);
        }

        /// <summary>
        /// Removes every page below the top one, walking down from the entry just beneath it: for
        /// [A, B, C, D] the index starts at 2 and removes C, then B, then A, leaving [D].
        /// </summary>
        public async Task RemoveBackStackAsync()
        {
            var navPage = NestedOrMainPage;
            if (navPage != null)
            {
                int index = navPage.Navigation.NavigationStack.Count - 2;
                while (navPage.Navigation.NavigationStack.Count > 1)
                {
                    Page page = navPage.Navigation.NavigationStack[index];
                    navPage.Navigation.RemovePage(page);
                    index--;
                }
            }

            await Task.FromResult(0);
        }

        /// <summary>
        /// Go back to previous page
        /// </summary>
        /// <returns></returns>
        public async Task GoBackAsync(object parameter)
        {
            if (CanGoBack)
            {
                NavigationPage navPage = NestedOrMainPage;
                // The previous view model is read before popping, while it is still second from
                // the top; after PopAsync it receives the parameter through InitializeGoBackAsync.
                ViewModelBase previousVM = PreviousPageViewModel;

                await navPage.Navigation.PopAsync();
                await previousVM.InitializeGoBackAsync(parameter);
            }
        }

        public async Task NavigateToDeepLinkAsync(Uri deeplink)
        {
            // An unrecognised link (the service returns null) is ignored.
            List<DeepLinkStackItemBase> stackItems = _container.Resolve<IDeepLinkService>().GetStackItemsFromDeepLink(deeplink);
            if (stackItems == null)
                return;

            // The last item is the destination. It is pushed like a normal navigation, but with
            // its after-navigation initialization held back. The generic InternalNavigateToAsync
            // is invoked by reflection because the view-model and parameter types are known only
            // at runtime.
            DeepLinkStackItemBase targetItem = stackItems.Last();
            Page targetPage;
            if (targetItem.HasParameter)
            {
                targetPage = await (Task<Page>)GetType().GetMethod("InternalNavigateToAsync", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(targetItem.ViewModelType, targetItem.ViewModelParameterType).Invoke(this, new object[] { true, targetItem.Parameter, targetItem.IsInner, false });
            }
            else
            {
                targetPage = await (Task<Page>)GetType().GetMethod("InternalNavigateToAsync", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(targetItem.ViewModelType, typeof(object)).Invoke(this, new object[] { false, null, targetItem.IsInner, false });
            }

            // Each earlier item is inserted, in list order, beneath the current top page, so
            // within one stack the items [A, B, T] end up as [..., A, B, T].
            for (int i = 0; i <= stackItems.Count - 2; i++)
            {
                await InsertDeepLinkStackItemBefore(stackItems[i]);
            }

            // The target's after-navigation initialization runs only once the back stack beneath
            // it exists.
            if (targetPage.BindingContext is ViewModelBase vm) await vm.InitializeAfterNavigationIfNecessaryAsync();

            // Inner items of a multi-page target are pushed inside the nested navigation page
            // (insideParent true), and each runs its own after-navigation initialization as it is
            // pushed.
            if (targetItem is DeepLinkStackItem dsi && dsi.HasStackItemInner && targetPage is MultiPage<Page> innerMultiPage)
            {
                foreach (var si in dsi.StackItemInnerList)
                {
                    Page innerPage;
                    if (si.HasParameter)
                    {
                        innerPage = await (Task<Page>)GetType().GetMethod("InternalNavigateToAsync", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(si.ViewModelType, si.ViewModelParameterType).Invoke(this, new object[] { true, si.Parameter, true, true });
                    }
                    else
                    {
                        innerPage = await (Task<Page>)GetType().GetMethod("InternalNavigateToAsync", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(si.ViewModelType, typeof(object)).Invoke(this, new object[] { false, null, true, true });
                    }
                }
            }
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Core navigation shared by all the public calls and, found by name through reflection, by
        /// the deep-link code. With no main page yet, the page becomes the main page inside a
        /// bar-less NavigationPage. With insideParent it is pushed directly onto the nested
        /// navigation page or the main page. Otherwise it is pushed, wrapped in a new
        /// NavigationPage, onto the main page's navigation.
        /// </summary>
        private async Task<Page> InternalNavigateToAsync<TViewModel, TParam>(bool setParameter, TParam parameter, bool insideParent, bool initializeAfterNavigation)
            where TViewModel : ViewModelBase
        {
            Page page = _viewModelManager.CreatePage(typeof(TViewModel));

            if (setParameter)
                await _viewModelManager.CreateAndAssociateToViewWithParameter<TViewModel, TParam>(page as IView<TViewModel>, _container, parameter);
            else
                await _viewModelManager.CreateAndAssociateToView<TViewModel>(page as IView<TViewModel>, _container);

            Page mainPage = Application.Current.MainPage;
            if (mainPage == null)
            {
                Application.Current.MainPage = CreateNavigationPage(page);
            }
            else if (insideParent)
            {
                mainPage = NestedNavigationPage ?? mainPage;
                await mainPage.Navigation.PushAsync(page);
            }
            else
            {
                await mainPage.Navigation.PushAsync(CreateNavigationPage(page));
            }

            if (initializeAfterNavigation)
            {
                if (page.BindingContext is ViewModelBase vm) await vm.InitializeAfterNavigationIfNecessaryAsync();
            }

            return page;
        }

        /// <summary>
        /// Builds the page for a deep-link item and inserts it under the current top page instead
        /// of pushing it, so the visible page does not change. Inner items use the nested
        /// navigation when one exists, matching where InternalNavigateToAsync would have pushed
        /// them.
        /// </summary>
        private async Task<Page> InsertDeepLinkStackItemBefore(DeepLinkStackItemBase stackItem)
        {
            Page page = await CreatePageFromDeepLinkStackItem(stackItem);
            // The current top page stays on top, and each new page goes directly beneath it, in the
            // stack that InternalNavigateToAsync pushes such an item onto.
            INavigation navigation = (stackItem.IsInner ? NestedNavigationPage ?? Application.Current.MainPage : Application.Current.MainPage).Navigation;
            Page last = navigation.NavigationStack[navigation.NavigationStack.Count - 1];
            // A MultiPage goes in as it is; any other page is wrapped in a bar-less NavigationPage
            // before insertion.
            if (page is MultiPage<Page> mp)
            {
                navigation.InsertPageBefore(page, last);
            }
            else
            {
                var navPage = new NavigationPage(page);
                NavigationPage.SetHasNavigationBar(navPage, false);
                navigation.InsertPageBefore(navPage, last);
            }

            if (page.BindingContext is ViewModelBase vm) await vm.InitializeAfterNavigationIfNecessaryAsync();

            // Inner items of a multi-page entry are each wrapped in a bar-less NavigationPage and
            // pushed onto the navigation of the multi-page's first child, then initialised.
            if (stackItem is DeepLinkStackItem dsi && dsi.HasStackItemInner)
            {
                if (page is MultiPage<Page> multiPage)
                {
                    foreach (var si in dsi.StackItemInnerList)
                    {
                        Page innerPage = await CreatePageFromDeepLinkStackItem(si);
                        var navPage = new NavigationPage(innerPage);
                        NavigationPage.SetHasNavigationBar(navPage, false);
                        await multiPage.Children.First().Navigation.PushAsync(navPage);
                        if (innerPage.BindingContext is ViewModelBase vm2) await vm2.InitializeAfterNavigationIfNecessaryAsync();
                    }
                }
            }

            return page;
        }

        /// <summary>
        /// Uses the non-generic extension methods, which recover the view-model type from the
        /// page's base class at runtime.
        /// </summary>
        private async Task<Page> CreatePageFromDeepLinkStackItem(DeepLinkStackItemBase stackItem)
        {
            Page page = _viewModelManager.CreatePage(stackItem.ViewModelType);

            if (stackItem.HasParameter)
                await _viewModelManager.CreateAndAssociateToViewWithParameter(page as IView, _container, stackItem.Parameter);
            else
                await _viewModelManager.CreateAndAssociateToView(page as IView, _container);
            return page;
        }

        /// <summary>
        /// The wrapper gives the page a navigation stack of its own while its bar stays hidden.
        /// </summary>
        private NavigationPage CreateNavigationPage(Page page)
        {
            var navPage = new NavigationPage(page);
            NavigationPage.SetHasNavigationBar(navPage, false);
            return navPage;
        }

        #endregion PRIVATE METHODS
    }
}
