/*
 * ViewBase is the ContentPage variant of the page types. ViewBaseComponent holds the logic that
 * all three page types delegate to. The component reads and writes Content and HasNavigationBar
 * through the host page's bindable properties and pushes changes to the root control. Its Init
 * sets the host's view model, subscribes the host's Appearing and Disappearing events, and calls
 * OnViewModelAttached. Its SetInteraction methods connect a view-side interaction to the matching
 * view-model property by reflection. InitRoot must run before any Content or HasNavigationBar
 * change reaches the callbacks, because they use Root.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Controls;
using Dorbetor.Prileno.Framework.Xamarin.Core;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Dorbetor.Prileno.Framework.Xamarin.Views
{
	/// <summary>
	/// Base content page bound to a TViewModel; the constructor builds its component and root
	/// control and places the root as the page content.
	/// </summary>
	public abstract class ViewBase<TViewModel, TRootControl> : ContentPage, IView<TViewModel>
		where TViewModel : ViewModelBase
		where TRootControl : IRootViewControl
	{
		protected ViewBase()
		{
			Component = new ViewBaseComponent<ViewBase<TViewModel, TRootControl>, TViewModel>(this, ContentProperty, HasNavigationBarProperty);
			Component.InitRoot<TRootControl>();

			On<iOS>().SetUseSafeArea(true);
		}

		public virtual TViewModel ViewModel
		{
			get => BindingContext as TViewModel;
			set => BindingContext = value;
		}

		ViewModelBase IView.ViewModel
		{
			get => ViewModel;
			set => ViewModel = value as TViewModel;
		}

		public IViewComponent<TViewModel> Component { get; }

		public View Content
		{
			get => Component.Content;
			set => Component.Content = value;
		}

		/// <summary>
		/// Defaults to null; changes go to the root control, not to the ContentPage's own content.
		/// </summary>
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(
			"Content",
			typeof(View),
			typeof(ViewBase<TViewModel, TRootControl>),
			null,
			propertyChanged: ContentPropertyChanged);

		public virtual bool HasNavigationBar
		{
			get => Component.HasNavigationBar;
			set => Component.HasNavigationBar = value;
		}

		/// <summary>
		/// Defaults to true; changes go to the root control through the component.
		/// </summary>
		public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.Create(
			"HasNavigationBar",
			typeof(bool),
			typeof(ViewBase<TViewModel, TRootControl>),
			true,
			propertyChanged: HasNavigationBarChanged);

		public static void HasNavigationBarChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as ViewBase<TViewModel, TRootControl>;
			uc.Component.HasNavigationBarChanged(uc, oldValue, newValue);
		}

		public static void ContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as ViewBase<TViewModel, TRootControl>;
			uc.Component.ContentPropertyChanged(uc, oldValue, newValue);
		}

		public void Init(TViewModel viewModel) => Component.Init(viewModel);

		public virtual void OnViewModelAttached()
		{ }

		protected bool SetInteraction(ref IInteraction fromViewProperty, Expression<Func<TViewModel, IInteraction>> toViewModelProperty, IInteraction value, EventHandler eventHandler)
		{
			return Component.SetInteraction(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}

		protected bool SetInteraction<T>(ref IInteraction<T> fromViewProperty, Expression<Func<TViewModel, IInteraction<T>>> toViewModelProperty, IInteraction<T> value, EventHandler<ValueEventArgs<T>> eventHandler)
		{
			return Component.SetInteraction<T>(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}
	}

	/// <summary>
	/// Logic shared by the three page types, which cannot share one base class; it holds the host
	/// page and the two bindable properties the host declared.
	/// </summary>
	public class ViewBaseComponent<TView, TViewModel> : IViewComponent<TViewModel>
		where TView : global::Xamarin.Forms.Page, IView<TViewModel>
		where TViewModel : ViewModelBase
	{
		private readonly TView _hostView;
		private readonly BindableProperty _hasNavigationBarProperty;
		private readonly BindableProperty _contentProperty;

		public ViewBaseComponent(TView attachTo, BindableProperty contentProperty, BindableProperty hasNavigationBarProperty)
		{
			_hostView = attachTo;
			_contentProperty = contentProperty;
			_hasNavigationBarProperty = hasNavigationBarProperty;
		}

		public View Content
		{
			// Values are stored on the host page, so bindings on the host keep working.
			get => (View)_hostView.GetValue(_contentProperty);
			set => _hostView.SetValue(_contentProperty, value);
		}

		public bool HasNavigationBar
		{
			get => (bool)_hostView.GetValue(_hasNavigationBarProperty);
			set => _hostView.SetValue(_hasNavigationBarProperty, value);
		}

		public IRootViewControl Root { get; private set; }

		public void ContentPropertyChanged(IView<TViewModel> uc, object oldValue, object newValue)
		{
			// Both values are typed as object, so != compares references.
			if (oldValue != newValue)
			{
				// A null or non-View value is ignored, leaving the root's previous content in
				// place.
				if (uc != null && newValue is View content)
				{
					// Goes through uc's own component, which is this component when uc is the host
					// page.
					uc.Component.Root.SetContent(content);
				}
			}
		}

		public void HasNavigationBarChanged(IView<TViewModel> uc, object oldValue, object newValue)
		{
			if (oldValue != newValue)
			{
				// Unboxes the new value; both values arrive boxed, so the != check above compares
				// references.
				var hasNavigationBar = (bool)newValue;

				if (uc != null)
				{
					uc.Component.Root.SetHasNavigationBar(hasNavigationBar);
				}
			}
		}

		public void ViewAppearing(object sender, EventArgs e)
		{ _hostView.ViewModel?.ViewAppearing(); }

		public void ViewDisappearing(object sender, EventArgs e)
		{ _hostView.ViewModel?.ViewDisappearing(); }

		/// <summary>
		/// Order matters: the view model is set before the handlers are subscribed and before
		/// OnViewModelAttached, so the hook sees it bound. Each call adds another subscription.
		/// </summary>
		public void Init(TViewModel viewModel)
		{
			_hostView.ViewModel = viewModel;
			_hostView.Appearing += ViewAppearing;
			_hostView.Disappearing += ViewDisappearing;
			(_hostView as IView)?.OnViewModelAttached();
		}

		/// <summary>
		/// Activator.CreateInstance needs TRootControl to have a public parameterless constructor.
		/// </summary>
		public void InitRoot<TRootControl>() where TRootControl : IRootViewControl
		{
			Root = Activator.CreateInstance<TRootControl>();

			// because we can't inherit from TabbedPage and ContentPage at the same time
			if (_hostView is ContentPage contentPage)
			{
				// For other page types Root is created but not placed on the page.
				contentPage.Content = Root as View;
			}
		}

		/// <summary>
		/// Returns false if value equals the current field under default equality. Otherwise the
		/// handler is moved from the old interaction to the new one, and the same instance is
		/// written to the view-model property named by the lambda. For example, the lambda vm =&gt;
		/// vm.Confirm sets ViewModel.Confirm. value must be non-null, the lambda body must be a
		/// property access, and a view model must already be attached.
		/// </summary>
		public bool SetInteraction(ref IInteraction fromViewProperty, Expression<Func<TViewModel, IInteraction>> toViewModelProperty, IInteraction value, EventHandler eventHandler)
		{
			if (!EqualityComparer<IInteraction>.Default.Equals(fromViewProperty, value))
			{
				if (fromViewProperty != null)
				{
					fromViewProperty.Requested -= eventHandler;
				}

				fromViewProperty = value;

				fromViewProperty.Requested += eventHandler;

				var memberExpression = (MemberExpression)toViewModelProperty.Body;

				var property = (PropertyInfo)memberExpression.Member;

				// Reflection writes to the currently attached view model, so call Init before
				// this.
				property.SetValue(_hostView.ViewModel, value, null);

				return true;
			}

			return false;
		}

		/// <summary>
		/// Typed form of the method above for interactions that carry a T payload; it has the same
		/// steps and preconditions.
		/// </summary>
		public bool SetInteraction<T>(ref IInteraction<T> fromViewProperty, Expression<Func<TViewModel, IInteraction<T>>> toViewModelProperty, IInteraction<T> value, EventHandler<ValueEventArgs<T>> eventHandler)
		{
			if (!EqualityComparer<IInteraction<T>>.Default.Equals(fromViewProperty, value))
			{
				if (fromViewProperty != null)
				{
					fromViewProperty.Requested -= eventHandler;
				}

				fromViewProperty = value;

				fromViewProperty.Requested += eventHandler;

				var memberExpression = (MemberExpression)toViewModelProperty.Body;

				var property = (PropertyInfo)memberExpression.Member;

				property.SetValue(_hostView.ViewModel, value, null);

				return true;
			}

			return false;
		}
	}
}
