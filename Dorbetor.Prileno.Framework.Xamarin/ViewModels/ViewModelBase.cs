/*
 * Base for view models that gives each one a logger keyed by its runtime type name, access to the
 * navigation service, and IsBusy and IsBackVisible state stored through SetProperty. The two
 * initialization hooks are run through the IfNecessary wrappers, which call a hook only while its
 * flag is false and set the flag after the awaited hook completes. If a hook throws, its flag
 * stays false and the next call runs it again. ViewAppearing and InitializeGoBackAsync both
 * refresh IsBackVisible from NavigationService.CanGoBack and then log at Info level.
 */
using System.Threading.Tasks;
using Dorbetor.Prileno.Framework.Xamarin.Models;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using Xamarin.Forms;

namespace Dorbetor.Prileno.Framework.Xamarin.ViewModels
{
	public abstract class ViewModelBase : NotifyPropertyChangedBase
	{
		private bool _isBackVisible;
		private bool _isBusy;

		public abstract string Title { get; }

		protected ViewModelBase(
			ILogProvider logProvider,
			INavigationService navigationService)
		{
			// GetType() returns the most derived type, so each subclass gets its own Name and
			// logger.
			Name = GetType().FullName;
			Logger = logProvider.GetLogFor(Name);
			NavigationService = navigationService;
		}

		/// <summary>
		/// Each read of this property builds a new Command.
		/// </summary>
		public virtual Command BackKeyPressedCommand => new Command(OnBackKeyPressed);

		public virtual bool IsBackVisible
		{
			get => _isBackVisible;
			set => SetProperty(ref _isBackVisible, value);
		}

		public virtual bool IsBusy
		{
			get => _isBusy;
			set => SetProperty(ref _isBusy, value);
		}

		public bool IsInitializedBeforeNavigation { get; private set; }

		public bool IsInitializedAfterNavigation { get; private set; }

		public abstract Task InitializeBeforeNavigationAsync();

		public abstract Task InitializeAfterNavigationAsync();

		protected virtual string Name { get; set; }

		protected ILog Logger { get; }

		protected INavigationService NavigationService { get; }

		public virtual void ViewAppearing()
		{
			IsBackVisible = NavigationService.CanGoBack;

			// The message is passed as a delegate rather than a string, so building it is left to
			// the logger.
			Logger?.Log(LogLevel.Info, () => GetViewAppearingLogMessage(), null, new { Name });
		}

		public virtual void ViewDisappearing()
		{ }

		/// <summary>
		/// Being async void, any exception from GoBackAsync is not handed back to the caller.
		/// </summary>
		public virtual async void OnBackKeyPressed(object parameter = null)
		{
			await NavigationService.GoBackAsync(parameter);
		}

		public async Task<bool> InitializeBeforeNavigationIfNecessaryAsync()
		{
			if (!IsInitializedBeforeNavigation)
			{
				await InitializeBeforeNavigationAsync();
				IsInitializedBeforeNavigation = true;
				return true;
			}

			return false;
		}

		public async Task<bool> InitializeAfterNavigationIfNecessaryAsync()
		{
			if (!IsInitializedAfterNavigation)
			{
				await InitializeAfterNavigationAsync();
				IsInitializedAfterNavigation = true;
				return true;
			}

			return false;
		}

		public virtual Task InitializeGoBackAsync(object parameter = null)
		{
			IsBackVisible = NavigationService.CanGoBack;

			Logger?.Log(LogLevel.Info, () => InitializeGoBackLogMessage(), null, new { Name });

			// Completes synchronously; overrides may do real asynchronous work.
			return Task.FromResult(0);
		}

		protected virtual string GetViewAppearingLogMessage()
		{
			return "ViewAppearing " + GetType().FullName;
		}

		protected virtual string InitializeGoBackLogMessage()
		{
			return "InitializeGoBack " + GetType().FullName;
		}
	}
}
