/*
 * A Xamarin.Forms master-detail page bound to a TViewModel, with a TRootControl created when the
 * page is constructed. Content and HasNavigationBar are bindable properties whose change callbacks
 * pass the new value to a ViewBaseComponent, which forwards it to the root control. Init attaches
 * the view model and the Appearing and Disappearing handlers through that component. On first
 * appearance the page resolves IViewModelManager from the Autofac scope and asks it to create and
 * associate view models, first for Master and then for Detail.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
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
	public class MasterDetailPage<TViewModel, TRootControl> : global::Xamarin.Forms.MasterDetailPage, IView<TViewModel>
		where TViewModel : ViewModelBase
		where TRootControl : IRootViewControl
	{
		/// <summary>
		/// Scope used to resolve IViewModelManager and handed to it for creating view models.
		/// </summary>
		private readonly ILifetimeScope _container;
		/// <summary>
		/// Set only after both Master and Detail have been associated.
		/// </summary>
		private bool _isInitialized;

		public MasterDetailPage(
			ILifetimeScope container)
		{
			_container = container;

			Component = new ViewBaseComponent<MasterDetailPage<TViewModel, TRootControl>, TViewModel>(this, ContentProperty, HasNavigationBarProperty);
			Component.InitRoot<TRootControl>();

			// Applies the iOS safe-area setting so the content stays clear of the screen edges and
			// notch.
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
			// A view model of another type becomes null through the as cast, which clears
			// BindingContext.
			set => ViewModel = value as TViewModel;
		}

		public IViewComponent<TViewModel> Component { get; private set; }

		public View Content
		{
			get => Component.Content;
			set => Component.Content = value;
		}

		/// <summary>
		/// Defaults to null; each change is routed through ContentPropertyChanged to the root
		/// control.
		/// </summary>
		public static readonly BindableProperty ContentProperty = BindableProperty.Create(
			"Content",
			typeof(View),
			typeof(MasterDetailPage<TViewModel, TRootControl>),
			null,
			propertyChanged: ContentPropertyChanged);

		public virtual bool HasNavigationBar
		{
			get => Component.HasNavigationBar;
			set => Component.HasNavigationBar = value;
		}

		/// <summary>
		/// Defaults to true, so the navigation bar is shown unless it is turned off.
		/// </summary>
		public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.Create(
			"HasNavigationBar",
			typeof(bool),
			typeof(MasterDetailPage<TViewModel, TRootControl>),
			true,
			propertyChanged: HasNavigationBarChanged);

		public static void HasNavigationBarChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as MasterDetailPage<TViewModel, TRootControl>;
			uc.Component.HasNavigationBarChanged(uc, oldValue, newValue);
		}

		public static void ContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var uc = bindable as MasterDetailPage<TViewModel, TRootControl>;
			uc.Component.ContentPropertyChanged(uc, oldValue, newValue);
		}

		public void Init(TViewModel viewModel) => Component.Init(viewModel);

		public virtual void OnViewModelAttached()
		{ }

		/// <summary>
		/// Wires a view property to a view-model property through the component; see
		/// ViewBaseComponent.SetInteraction.
		/// </summary>
		protected bool SetInteraction(ref IInteraction fromViewProperty, Expression<Func<TViewModel, IInteraction>> toViewModelProperty, IInteraction value, EventHandler eventHandler)
		{
			return Component.SetInteraction(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}

		protected bool SetInteraction<T>(ref IInteraction<T> fromViewProperty, Expression<Func<TViewModel, IInteraction<T>>> toViewModelProperty, IInteraction<T> value, EventHandler<ValueEventArgs<T>> eventHandler)
		{
			return Component.SetInteraction<T>(ref fromViewProperty, toViewModelProperty, value, eventHandler);
		}

		/// <summary>
		/// async void override: the framework does not wait for the view-model associations to
		/// finish.
		/// </summary>
		protected override async void OnAppearing()
		{
			base.OnAppearing();

			if (!_isInitialized)
			{
				// Master is associated before Detail, and each call is awaited before the next one
				// starts.
				await CreateAndAssociateToView(Master);
				await CreateAndAssociateToView(Detail);

				_isInitialized = true;
			}
		}

		private async Task CreateAndAssociateToView(global::Xamarin.Forms.Page page)
		{
			IView currentPage;
			// A NavigationPage wraps the real page, so the page shown inside it is the one given a
			// view model; a page that is not an IView yields null.
			if (page is global::Xamarin.Forms.NavigationPage navigationPage)
				currentPage = navigationPage.CurrentPage as IView;
			else
				currentPage = page as IView;

			await _container
				.Resolve<IViewModelManager>()
				.CreateAndAssociateToView(currentPage, _container);
		}
	}
}
