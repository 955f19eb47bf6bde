/*
 * Views holding a view model: the base form is told when a view model is attached, and the typed
 * form adds initialization and a component.
 */
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;

namespace Dorbetor.Prileno.Framework.Xamarin.Views
{
    public interface IView
    {
        ViewModelBase ViewModel { get; set; }

        void OnViewModelAttached();
    }

    public interface IView<TViewModel> : IView
        where TViewModel : ViewModelBase
    {
        IViewComponent<TViewModel> Component { get; }

        void Init(TViewModel viewModel);
    }
}
