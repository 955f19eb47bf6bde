/*
 * Supplies loggers and logging contexts to code that depends on ILogProvider. Each logger is a new
 * AppCenterLogService named by a string, or by a type's full name for the generic overload. Mapped
 * and nested contexts come from delegates that are built lazily, once per instance, by virtual
 * factory methods. By default these return one shared no-op disposable, so opening a context does
 * nothing unless a subclass overrides the factories.
 */
using System;
using Dorbetor.Prileno.Framework.Xamarin.Services.Contracts;

namespace EvlaNo.AppMobile.Core.Services
{
    public class AppCenterLogServiceProvider : ILogProvider
    {
        protected delegate IDisposable OpenMdc(string key, string value);
        protected delegate IDisposable OpenNdc(string message);

        private readonly Lazy<OpenNdc> _lazyOpenNdcMethod;
        private readonly Lazy<OpenMdc> _lazyOpenMdcMethod;

        private class DisposableAction : IDisposable
        {
            private readonly Action _onDispose;

            public DisposableAction(Action onDispose = null)
            {
                _onDispose = onDispose;
            }

            public void Dispose()
            {
                _onDispose?.Invoke();
            }
        }

        /// <summary>
        /// One instance is shared by all contexts; disposing it is harmless because it holds no
        /// action.
        /// </summary>
        private static readonly IDisposable NoopDisposableInstance = new DisposableAction();

        public AppCenterLogServiceProvider()
        {
            // Wrapping the factories in Lazy keeps the virtual calls out of the constructor, so a
            // subclass override runs only after the subclass is fully built.
            _lazyOpenNdcMethod = new Lazy<OpenNdc>(GetOpenNdcMethod);
            _lazyOpenMdcMethod = new Lazy<OpenMdc>(GetOpenMdcMethod);
        }

        public ILog GetLogFor<T>() { return GetLogFor(typeof(T).FullName); }

        public ILog GetLogFor(string name)
        {
            return new AppCenterLogService(name);
        }

        public IDisposable OpenMappedContext(string key, string value)
        {
            return _lazyOpenMdcMethod.Value(key, value);
        }

        public IDisposable OpenNestedContext(string message)
        {
            return _lazyOpenNdcMethod.Value(message);
        }

        protected virtual OpenNdc GetOpenNdcMethod()
        {
            return _ => NoopDisposableInstance;
        }

        protected virtual OpenMdc GetOpenMdcMethod()
        {
            return (_, __) => NoopDisposableInstance;
        }

        /// <summary>
        /// The explicit interface members only forward to the public methods.
        /// </summary>
        ILog ILogProvider.GetLogFor<T>()
        {
            return GetLogFor<T>();
        }

        ILog ILogProvider.GetLogFor(string name)
        {
            return GetLogFor(name);
        }
    }
}
