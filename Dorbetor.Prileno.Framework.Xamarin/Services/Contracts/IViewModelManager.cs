/*
 * Contract that builds a view model from an Autofac lifetime scope and attaches it to a view,
 * optionally handing it a parameter, and that creates the page for a view-model type.
 */
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public interface IViewModelManager
    {
        Task CreateAndAssociateToView<TViewModel>(IView<TViewModel> view, ILifetimeScope container)
            where TViewModel : ViewModelBase;

        Task CreateAndAssociateToViewWithParameter<TViewModel, TParam>(IView<TViewModel> view, ILifetimeScope container, TParam parameter)
            where TViewModel : ViewModelBase;

        Page CreatePage(Type viewModelType);
    }
}
