/*
 * A Xamarin.Forms tabbed page bound to a TViewModel, built with the same TRootControl and
 * ViewBaseComponent wiring as the other page types. Unlike the master-detail page, it creates view
 * models lazily, one each time a tab is selected. On each tab change it unwraps a NavigationPage
 * to the page it shows, creates and associates a view model when that page has none or has not
 * finished its before-navigation setup, starts the after-navigation setup, and then calls
 * ViewAppearing.
 */
using System;
using System.Linq.Expressions;
using Autofac;
using Dorbetor.Prileno.Framework.Xamarin.Controls;
using Dorbetor.Prileno.Framework.Xamarin.Core;
using Dorbetor.Prileno.Framework.Xamarin.Extensions;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;

namespace Dorbetor.Prileno.Framework.Xamarin.Views
{
	public class TabbedPage<TViewModel, TRootControl> : global::Xamarin.Forms.TabbedPage, IView<TViewModel>
		where TViewModel : ViewModelBase
		where TRootControl : IRootViewControl
	{
		/// <summary>
		/// Scope used to resolve IViewModelManager on each tab change.
		/// </summary>
		private readonly ILifetimeScope _container;

		public TabbedPage(
			ILifetimeScope container)
		{
			_container = container;

			Component = new ViewBaseComponent<TabbedPage<TViewModel, TRootControl>, TViewModel>(this, ContentProperty, HasNavigationBarProperty);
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
			// A view model of another type becomes null through the as cast.
			set => ViewModel = value as TViewModel;
		}

		public IViewComponent<TViewModel> Component { get; private set; }

		public View Content
		{
			get => Component.Content;
			set => Component.Content = value;
		}

		/// <summary>
		/// Defaults to null; changes go to the root control through the component.
		/// </summary>
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(
			"Content",
			typeof(View),
			typeof(TabbedPage<TViewModel, TRootControl>),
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
			typeof(TabbedPage<TViewModel, TRootControl>),
			true,
			propertyChanged: HasNavigationBarChanged);

		public static void HasNavigationBarChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as TabbedPage<TViewModel, TRootControl>;
			uc.Component.HasNavigationBarChanged(uc, oldValue, newValue);
		}

		public static void ContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as TabbedPage<TViewModel, TRootControl>;
			uc.Component.ContentPropertyChanged(uc, oldValue, newValue);
		}

		public void Init(TViewModel viewModel) => Component.Init(viewModel);

		public virtual void OnViewModelAttached()
		{ }

		/// <summary>
		/// async void: the framework does not wait for this handler to finish.
		/// </summary>
		protected override async void OnCurrentPageChanged()
		{
			base.OnCurrentPageChanged();

			var page = CurrentPage;

			if (page is global::Xamarin.Forms.NavigationPage navigationPage)
				page = navigationPage.CurrentPage;

			var currentPage = page as IView;

			// For example, returning to a tab whose view model has already run
			// InitializeBeforeNavigationAsync skips creation and only calls ViewAppearing.
			if (currentPage != null && (currentPage.ViewModel == null || !currentPage.ViewModel.IsInitializedBeforeNavigation))
			{
				await _container
					.Resolve<IViewModelManager>()
					.CreateAndAssociateToView(currentPage, _container);

				// The returned task is not awaited, so ViewAppearing below can run before the
				// after-navigation setup has finished.
				currentPage?.ViewModel?.InitializeAfterNavigationIfNecessaryAsync();
			}

			// Runs on every tab change, including when no view model was created.
			currentPage?.ViewModel?.ViewAppearing();
		}

		/// <summary>
		/// Wires a view property to a view-model property through the component.
		/// </summary>
		protected bool SetInteraction(ref IInteraction fromViewProperty, Expression<Func<TViewModel, IInteraction>> toViewModelProperty, IInteraction value, EventHandler eventHandler)
		{
			return Component.SetInteraction(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}

		protected bool SetInteraction<T>(ref IInteraction<T> fromViewProperty, Expression<Func<TViewModel, IInteraction<T>>> toViewModelProperty, IInteraction<T> value, EventHandler<ValueEventArgs<T>> eventHandler)
		{
			return Component.SetInteraction<T>(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}
	}
}
