/*
 * Contract handing out a logger named by a type or a string.
 */
namespace Dorbetor.Prileno.Framework.Xamarin.Services.Contracts
{
    public interface ILogProvider
    {
        ILog GetLogFor<T>();

        ILog GetLogFor(string name);
    }
}
