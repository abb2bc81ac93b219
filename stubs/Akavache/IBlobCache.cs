// Stand-in for Akavache.IBlobCache: a key/value store of bytes with optional expiry, answering through observables.
using System.Reactive;

namespace Akavache;

public interface IBlobCache
{
    IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null);

    /// <summary>Errors with KeyNotFoundException when the key is missing or has expired.</summary>
    IObservable<byte[]> Get(string key);

    IObservable<DateTimeOffset?> GetCreatedAt(string key);

    IObservable<IEnumerable<string>> GetAllKeys();

    IObservable<Unit> Invalidate(string key);
}
