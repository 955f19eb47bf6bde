// Stand-in for Akavache (not served here): only the members EvlaNo calls.
using System;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache
    {
        IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

        IObservable<byte[]> Get(string key);

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> InvalidateAll();
    }

    public interface ISecureBlobCache : IBlobCache
    {
    }
}
