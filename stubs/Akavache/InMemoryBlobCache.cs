// Stand-in for Akavache's in-memory blob cache: entries live in this process, each with its time of insertion and expiry.
using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache;

public class InMemoryBlobCache : IBlobCache
{
    record Entry(byte[] Data, DateTimeOffset CreatedAt, DateTimeOffset? ExpiresAt);

    readonly ConcurrentDictionary<string, Entry> entries = new();

    Entry Find(string key)
    {
        if (!entries.TryGetValue(key, out var entry))
            return null;
        if (entry.ExpiresAt <= DateTimeOffset.Now)
        {
            entries.TryRemove(key, out _);
            return null;
        }
        return entry;
    }

    public IObservable<Unit> Insert(string key, byte[] data, DateTimeOffset? absoluteExpiration = null)
    {
        // The creation time comes from the system clock here, while Akavache's in-memory cache
        // stamps entries and checks expiry by its scheduler's clock.
        entries[key] = new Entry(data, DateTimeOffset.Now, absoluteExpiration);
        return Observable.Return(Unit.Default);
    }

    public IObservable<byte[]> Get(string key) =>
        Find(key) is { } entry
            ? Observable.Return(entry.Data)
            : Observable.Throw<byte[]>(new KeyNotFoundException($"The given key '{key}' was not present in the cache."));

    public IObservable<DateTimeOffset?> GetCreatedAt(string key) => Observable.Return(Find(key)?.CreatedAt);

    public IObservable<IEnumerable<string>> GetAllKeys() =>
        Observable.Return(entries.Keys.Where(key => Find(key) is not null).ToList().AsEnumerable());

    public IObservable<Unit> Invalidate(string key)
    {
        entries.TryRemove(key, out _);
        return Observable.Return(Unit.Default);
    }
}
