/*
 * Wraps Akavache's LocalMachine blob cache behind a task-based interface, turning each observable
 * operation into a task with ToTask. The cache is configured once in the constructor, and every
 * method then works on that same store. Besides typed get, insert and invalidate calls, it can
 * clear every key except a given set by listing all keys and invalidating the rest one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Akavache;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;

public class LocalCacheProvider : ILocalCacheProvider
{
    /// <summary>
    /// Assigned in the constructor by ConfigureLocalMachineCache.
    /// </summary>
    private IBlobCache localMachineCache;

    public LocalCacheProvider()
    {
        ConfigureLocalMachineCache();
    }

    public async Task InsertObjectAsync<T>(string key, T value, DateTimeOffset? absoluteExpiration = null)
    {
        await localMachineCache.InsertObject<T>(key, value, absoluteExpiration)
            .ToTask()
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Relative form: the entry expires cacheValidity after insertion, where the other overload
    /// takes an absolute time.
    /// </summary>
    public async Task InsertObjectAsync<T>(string key, T value, TimeSpan cacheValidity)
    {
        await localMachineCache.InsertObject<T>(key, value, cacheValidity)
            .ToTask()
            .ConfigureAwait(false);
    }

    public async Task<T> GetOrFetchObjectAsync<T>(string key)
    {
        // On a miss the fetch yields default(T), so callers get null or zero instead of an
        // exception.
        return await localMachineCache.GetOrFetchObject<T>(key, () => Task.FromResult<T>(default(T)))
                .ToTask()
                .ConfigureAwait(false);
    }

    public async Task<T> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunc,
        DateTimeOffset? absoluteExpiration = null)
    {
        return await localMachineCache.GetOrFetchObject<T>(key, fetchFunc, absoluteExpiration)
            .ToTask()
            .ConfigureAwait(false);
    }

    public async Task<T> GetObjectAsync<T>(string key)
    {
        return await localMachineCache.GetObject<T>(key)
            .ToTask()
            .ConfigureAwait(false);
    }

    public async Task<T> GetAndFetchLatestAsync<T>(string key,
        Func<IObservable<T>> fetchFunc,
        Func<DateTimeOffset, bool> fetchPredicate = null,
        DateTimeOffset? absoluteExpiration = null,
        bool shouldInvalidateOnError = false,
        Func<T, bool> cacheValidationPredicate = null)
    {
        // ToTask completes with the last value the observable emits, so when a cached and a
        // freshly fetched value both arrive, the awaited result is the fetched one.
        return await localMachineCache.GetAndFetchLatest<T>(key, fetchFunc, fetchPredicate, absoluteExpiration, shouldInvalidateOnError, cacheValidationPredicate)
            .ToTask()
            .ConfigureAwait(false);
    }

    public async Task InvalidateObjectAsync<T>(string key)
    {
        await localMachineCache.InvalidateObject<T>(key)
            .ToTask()
            .ConfigureAwait(false);
    }

    public async Task InvalidateAllExcluedAsync(IEnumerable<string> exclusionsKeys)
    {
        // With no exclusions the method returns without invalidating anything, so it never clears
        // the whole cache.
        if (exclusionsKeys == null || !exclusionsKeys.Any())
        {
            return;
        }

        var allKeys = await GetAllKeysAsync().ConfigureAwait(false);

        if (allKeys == null || !allKeys.Any())
        {
            return;
        }

        // Except drops the excluded keys and any duplicates, so keys {a,b,c} with exclusions {b}
        // leave a and c to invalidate.
        allKeys = allKeys.Except(exclusionsKeys);

        await InvalidateKeysAsync(allKeys).ConfigureAwait(false);
    }

    public async Task InvalidateKeysAsync(IEnumerable<string> keys)
    {
        if (keys != null && keys.Any())
        {
            foreach (string key in keys)
            {
                // A failure on one key is swallowed so the remaining keys are still invalidated.
                try
                {
                    await localMachineCache.Invalidate(key).ToTask().ConfigureAwait(false);
                }
                catch
                {
                }
            }
        }
    }

    public async Task<IEnumerable<string>> GetAllKeysAsync()
    {
        return await localMachineCache.GetAllKeys()
            .ToTask()
            .ConfigureAwait(false);
    }

    private void ConfigureLocalMachineCache()
    {
        // Registrations.Start runs before BlobCache.LocalMachine is read, so the cache is set up
        // under this application name.
        Registrations.Start("oblenocache");

        localMachineCache = BlobCache.LocalMachine;
    }
}
