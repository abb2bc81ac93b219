namespace OBDATEC.Mobile.CX.Util;

/// <summary>
/// An in-memory cache of values that are fetched asynchronously. Callers asking for the same key
/// at once share one fetch; a fetch that fails is not kept, so the next call tries again. When
/// MaxEntries is reached, the entry used longest ago goes.
/// </summary>
public class AsyncDictionaryCache<TKey, TValue>
{
    private readonly AsyncDictionaryCacheSettings settings;
    private readonly Dictionary<TKey, Entry> entries = new();
    private readonly object gate = new();

    public AsyncDictionaryCache(AsyncDictionaryCacheSettings settings)
    {
        this.settings = settings ?? new AsyncDictionaryCacheSettings();
    }

    /// <summary>
    /// The cached value of key, or the one valueFactory fetches when there is none or it expired.
    /// </summary>
    public Task<TValue> GetOrAddAsync(TKey key, Func<TKey, Task<TValue>> valueFactory)
    {
        Entry entry;
        lock (gate)
        {
            var now = DateTime.UtcNow;
            if (entries.TryGetValue(key, out entry) && !IsExpired(entry, now))
            {
                entry.LastUsedUtc = now;
            }
            else
            {
                entry = Store(key, new Lazy<Task<TValue>>(() => valueFactory(key)), now);
            }
        }

        return GetValueAsync(key, entry);
    }

    /// <summary>
    /// Stores the value addValueFactory fetches when key has no live entry, otherwise the one
    /// updateValueFactory makes from the current value.
    /// </summary>
    public Task<TValue> AddOrUpdateAsync(TKey key, Func<TKey, Task<TValue>> addValueFactory, Func<TKey, TValue, Task<TValue>> updateValueFactory)
    {
        Entry entry;
        lock (gate)
        {
            var now = DateTime.UtcNow;
            if (entries.TryGetValue(key, out var current) && !IsExpired(current, now))
            {
                entry = Store(key, new Lazy<Task<TValue>>(async () => await updateValueFactory(key, await current.Value.Value.ConfigureAwait(false)).ConfigureAwait(false)), now);
            }
            else
            {
                entry = Store(key, new Lazy<Task<TValue>>(() => addValueFactory(key)), now);
            }
        }

        return GetValueAsync(key, entry);
    }

    private async Task<TValue> GetValueAsync(TKey key, Entry entry)
    {
        try
        {
            return await entry.Value.Value.ConfigureAwait(false);
        }
        catch
        {
            lock (gate)
            {
                if (entries.TryGetValue(key, out var current) && ReferenceEquals(current, entry))
                    entries.Remove(key);
            }

            throw;
        }
    }

    private Entry Store(TKey key, Lazy<Task<TValue>> value, DateTime now)
    {
        var entry = new Entry { Value = value, AddedUtc = now, LastUsedUtc = now };
        entries[key] = entry;

        if (settings.ExpiredItemRemovalEnabled)
        {
            foreach (var expired in entries.Where(e => IsExpired(e.Value, now)).Select(e => e.Key).ToList())
                entries.Remove(expired);
        }

        while (settings.MaxEntries > 0 && entries.Count > settings.MaxEntries)
        {
            entries.Remove(entries.Where(e => !ReferenceEquals(e.Value, entry)).OrderBy(e => e.Value.LastUsedUtc).First().Key);
        }

        return entry;
    }

    private bool IsExpired(Entry entry, DateTime now)
    {
        if (!settings.ExpiredItemRemovalEnabled || settings.TimeToLive <= TimeSpan.Zero)
            return false;

        var since = settings.ExtendExpirationOnUse ? entry.LastUsedUtc : entry.AddedUtc;
        return now - since >= settings.TimeToLive;
    }

    private class Entry
    {
        public Lazy<Task<TValue>> Value { get; set; }
        public DateTime AddedUtc { get; set; }
        public DateTime LastUsedUtc { get; set; }
    }
}
