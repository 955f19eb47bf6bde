/*
 * Contract for a logger taking a lazily built message, an optional exception and format arguments.
 */
using System;

namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public interface ILog
    {
        bool Log(LogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters);
    }
}
