/*
 * Fixes the framework's generic view model base to string and gives app view models defaults: an
 * empty title, search shown, and both navigation setup hooks finishing at once with no work.
 * Subclasses override only what differs.
 */
using System.Threading.Tasks;
using Autofac;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Dorbetor.Prileno.Framework.Xamarin.ViewModels;

namespace EvlaNo.AppMobile.Core.ViewModels
{
    public class ViewModelBase : ViewModelBase<string>
    {
        public ViewModelBase(Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.ILogProvider logProvider,
                             Dorbetor.Prileno.Framework.Xamarin.Services.Contracts.INavigationService navigationService)
            : base(logProvider, navigationService)
        {
        }

        public override string Title => string.Empty;

        public virtual bool IsSearchVisible => true;

        public override Task InitializeAfterNavigationAsync()
        {
            // An already-completed task lets callers await this hook without any delay.
            return Task.FromResult(0);
        }

        public override Task InitializeBeforeNavigationAsync()
        {
            return Task.FromResult(0);
        }
    }
}
