/*
 * Lets callers that hold only a non-generic IView, or a view-model Type known at runtime, reach
 * the generic IViewModelManager methods. The view-model type is taken from the generic arguments
 * of the view's base class, as the first one deriving from ViewModelBase. The matching generic
 * method on the manager's concrete type is then built with MakeGenericMethod and invoked by
 * reflection, and its returned Task is awaited.
 */
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Dorbetor.Prileno.Framework.Xamarin.Views;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorbetor.Prileno.Framework.Xamarin.Extensions
{
    public static class ViewModelManagerExtensions
    {
        public static async Task CreateAndAssociateToView(this IViewModelManager viewModelManager, IView view, ILifetimeScope container)
        {
            var viewModelType = view.GetType().BaseType.GetGenericArguments().FirstOrDefault(t => t.IsSubclassOf(typeof(ViewModelBase)));

            await (Task)viewModelManager.GetType().GetMethod("CreateAndAssociateToView").MakeGenericMethod(viewModelType).Invoke(viewModelManager, new object[] { view, container });
        }

        public static async Task CreateAndAssociateToViewWithParameter(this IViewModelManager viewModelManager, IView view, ILifetimeScope container, object vmParameter)
        {
            if (vmParameter == null) throw new ArgumentException("vmParameter cannot be null", nameof(vmParameter));
            var viewModelType = view.GetType().BaseType.GetGenericArguments().FirstOrDefault(t => t.IsSubclassOf(typeof(ViewModelBase)));
            // The parameter type is the first generic argument of the view model's base class, so
            // a view model deriving from ViewModelBase<int> gives int.
            var parameterType = viewModelType?.BaseType?.GetGenericArguments()?.FirstOrDefault();

            // The argument's runtime type must equal that type or derive from it: a string for a
            // ViewModelBase<object> passes, while a class that only implements an interface
            // parameter type fails.
            if (parameterType == null || (!vmParameter.GetType().IsSubclassOf(parameterType) && !vmParameter.GetType().Equals(parameterType)))
                throw new ArgumentException("vmParameter is not the right type for the view model", nameof(vmParameter));

            await (Task)viewModelManager.GetType().GetMethod("CreateAndAssociateToViewWithParameter").MakeGenericMethod(viewModelType, parameterType).Invoke(viewModelManager, new object[] { view, container, vmParameter });
        }

        /// <summary>
        /// Creates the page matching the view-model type first. If that page is not an IView, no
        /// view model is created and the task simply completes.
        /// </summary>
        public static async Task CreateViewModelAndAssociateToView(this IViewModelManager viewModelManager, Type viewModelType, ILifetimeScope container)
        {
            var page = viewModelManager.CreatePage(viewModelType);

            if (page is IView view)
            {
                await (Task)viewModelManager.GetType().GetMethod("CreateAndAssociateToView").MakeGenericMethod(viewModelType).Invoke(viewModelManager, new object[] { view, container });
            }
        }
    }
}
