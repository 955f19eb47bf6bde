/*
 * Contract for a typed view's helper. It keeps the view's content and navigation-bar flag, whose
 * change handlers get the view and the old and new values. It creates a root control of a chosen
 * IRootViewControl type. It connects an interaction property of the view, passed by reference, to
 * a view-model property chosen by an expression, together with a handler of the matching Requested
 * event type.
 */
using System;
using System.Linq.Expressions;
using Dorbetor.Prileno.Framework.Xamarin.Controls;
using Dorbetor.Prileno.Framework.Xamarin.Core;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.Views
{
    public interface IViewComponent<TViewModel>
        where TViewModel : ViewModelBase
    {
        View Content { get; set; }

        bool HasNavigationBar { get; set; }

        IRootViewControl Root { get; }

        void ContentPropertyChanged(IView<TViewModel> uc, object oldValue, object newValue);

        void HasNavigationBarChanged(IView<TViewModel> uc, object oldValue, object newValue);

        void Init(TViewModel viewModel);

        void InitRoot<TRootControl>() where TRootControl : IRootViewControl;

        bool SetInteraction(ref IInteraction fromViewProperty, Expression<Func<TViewModel, IInteraction>> toViewModelProperty, IInteraction value, EventHandler eventHandler);

        bool SetInteraction<T>(ref IInteraction<T> fromViewProperty, Expression<Func<TViewModel, IInteraction<T>>> toViewModelProperty, IInteraction<T> value, EventHandler<ValueEventArgs<T>> eventHandler);
    }
}
