/*
 * Creates view models from an Autofac scope, finds and instantiates the page for a view model by a
 * naming convention, and binds the two together. Binding awaits the view model's
 * InitializeBeforeNavigationIfNecessaryAsync and calls the view's Init only when that returns true
 * and the view is not null. A view model whose pre-navigation initialization returns false is
 * therefore never attached to its page.
 */
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using System;
using System.Globalization;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.Services
{
    public class ViewModelManager : IViewModelManager
    {
        #region PUBLIC METHODS

        public Task CreateAndAssociateToView<TViewModel>(IView<TViewModel> view, ILifetimeScope container)
            where TViewModel : ViewModelBase
        {
            TViewModel viewModel = CreateViewModel<TViewModel>(container);
            return AssociateToView<TViewModel>(viewModel, view);
        }

        public Task CreateAndAssociateToViewWithParameter<TViewModel, TParam>(IView<TViewModel> view, ILifetimeScope container, TParam parameter)
            where TViewModel : ViewModelBase
        {
            TViewModel viewModel = CreateViewModel<TViewModel>(container);
            // A view model that does not derive from ViewModelBase<TParam> for this exact TParam
            // receives no parameter, and no error is raised.
            if (viewModel is ViewModelBase<TParam>)
            {
                (viewModel as ViewModelBase<TParam>).Parameter = parameter;
            }
            return AssociateToView<TViewModel>(viewModel, view);
        }

        public async Task AssociateToView<TViewModel>(TViewModel viewModel, IView<TViewModel> view)
            where TViewModel : ViewModelBase
        {
            if (view != null
                && await viewModel.InitializeBeforeNavigationIfNecessaryAsync())
            {
                view.Init(viewModel);
            }
        }

        public TViewModel CreateViewModel<TViewModel>(ILifetimeScope container)
            where TViewModel : ViewModelBase
        {
            return container.Resolve<TViewModel>();
        }

        public Type GetPageTypeForViewModel(Type viewModelType)
        {
            // Every occurrence of "Model" is removed from the full name, so
            // App.ViewModels.HomeViewModel becomes App.Views.HomeView; a namespace such as
            // App.Models would lose its "Model" as well.
            var viewName = viewModelType.FullName.Replace("Model", string.Empty);
            var viewModelAssemblyName = viewModelType.GetTypeInfo().Assembly.FullName;
            var viewAssemblyName = string.Format(CultureInfo.InvariantCulture, "{0}, {1}", viewName, viewModelAssemblyName);
            // The page type is looked up in the view model's own assembly, and Type.GetType
            // returns null when no such type exists.
            return Type.GetType(viewAssemblyName);
        }

        public Page CreatePage(Type viewModelType)
        {
            Type pageType = GetPageTypeForViewModel(viewModelType);

            if (pageType == null)
            {
                throw new ArgumentException($"Cannot locate page type for {viewModelType}");
            }

            // The page type needs a public parameterless constructor, and the as cast yields null
            // when the type found is not a Page.
            return Activator.CreateInstance(pageType) as Page;
        }

        #endregion PUBLIC METHODS
    }
}
