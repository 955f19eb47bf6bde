/*
 * Adds a typed navigation parameter to view models. The setter accepts a value only while the
 * stored one is null or equal to default(TParam): for int, 0 can be replaced once by 5, and the 5
 * then sticks.
 */
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;
using System;

namespace Dorbetor.Prileno.Framework.Xamarin.ViewModels
{
    public abstract class ViewModelBase<TParam> : ViewModelBase
    {
        private TParam _param;
        public TParam Parameter
        {
            get { return _param; }
            set
            {
                if (_param == null || _param.Equals(default(TParam)))
                    _param = value;
            }
        }

        #region LIFECYCLE

        protected ViewModelBase(ILogProvider logProvider, INavigationService navigationService) : base(logProvider, navigationService)
        {
        }

        #endregion LIFECYCLE
    }
}
