/*
 * Log severities, ordered from Trace, the most verbose, to Fatal.
 */
namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}
