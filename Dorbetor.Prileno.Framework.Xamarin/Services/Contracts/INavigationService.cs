/*
 * Contract for page navigation driven by view-model types. It is initialized with a lifetime
 * scope, either from a starting view model or from a deep link. It then pushes pages on the main
 * stack or inside the current parent, optionally passing a typed parameter. It can go back with an
 * optional parameter and can trim the back stack.
 */
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using System;
using System.Threading.Tasks;

namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public interface INavigationService
    {
        ViewModelBase PreviousPageViewModel { get; }

        bool CanGoBack { get; }

        bool IsInitialized { get; }

        Task InitializeAsync<TViewModel>(ILifetimeScope container) where TViewModel : ViewModelBase;

        Task InitializeFromDeeplinkAsync(Uri deeplink, ILifetimeScope container);

        Task NavigateToAsync<TViewModel>() where TViewModel : ViewModelBase;

        Task NavigateToAsync<TViewModel, TParam>(TParam parameter) where TViewModel : ViewModelBase<TParam>;

        Task NavigateToInsideParentAsync<TViewModel>() where TViewModel : ViewModelBase;

        Task NavigateToInsideParentAsync<TViewModel, TParam>(TParam parameter) where TViewModel : ViewModelBase<TParam>;

        Task NavigateToDeepLinkAsync(Uri deeplink);

        Task GoBackAsync(object parameter = null);

        Task RemoveLastFromBackStackAsync();

        Task RemoveBackStackAsync();
    }
}
