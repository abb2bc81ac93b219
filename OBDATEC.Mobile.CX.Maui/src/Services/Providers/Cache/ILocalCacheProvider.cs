namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;

/// <summary>
/// Represents a local caching provider.
/// </summary>
public interface ILocalCacheProvider
{
    /// <summary>
    /// Inserts an object into the cache asynchronously.
    /// </summary>
    /// <typeparam name="T">The type of object to be inserted into the cache.</typeparam>
    /// <param name="key">The key associated with the object in the cache.</param>
    /// <param name="value">The object to be inserted into the cache.</param>
    /// <param name="absoluteExpiration">Optional parameter representing the absolute expiration time for the cache entry.</param>
    Task InsertObjectAsync<T>(string key, T value, DateTimeOffset? absoluteExpiration = null);

    /// <summary>
    /// Asynchronously inserts an object into the provider using the specified key.
    /// </summary>
    /// <typeparam name="T">The type of the object to be inserted.</typeparam>
    /// <param name="key">The key under which the object will be stored.</param>
    /// <param name="value">The object to be stored.</param>
    /// <param name="cacheValidity">The TimeSpan representing the expiration time of the object.</param>
    Task InsertObjectAsync<T>(string key, T value, TimeSpan cacheValidity);

    /// <summary>
    /// Gets or fetches an object of type T from the cache.
    /// </summary>
    /// <typeparam name="T">The type of the object to get or fetch.</typeparam>
    /// <param name="key">The key associated with the object in the cache.</param>
    /// <returns>The object of type T.</returns>
    Task<T> GetOrFetchObjectAsync<T>(string key);

    /// <summary>
    /// Asynchronously retrieves or creates an object from cache.
    /// </summary>
    /// <typeparam name="T">The type of object.</typeparam>
    /// <param name="key">The key associated with the object.</param>
    /// <param name="fetchFunc">A function to fetch the object from a source if it doesn't exist in the cache.</param>
    /// <param name="absoluteExpiration">Optional. The absolute expiration time for the cached object.</param>
    /// <returns>The object retrieved from the cache or created using the fetchFunc.</returns>
    Task<T> GetOrFetchObjectAsync<T>(string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null);

    /// <summary>
    /// Asynchronously retrieves an object based on the specified key.
    /// </summary>
    /// <typeparam name="T">The type of object to be retrieved.</typeparam>
    /// <param name="key">The key used to retrieve the object.</param>
    /// <returns>A task that returns the requested object asynchronously.</returns>
    Task<T> GetObjectAsync<T>(string key);

    /// <summary>
    /// Retrieves an object from the cache and fetches the latest object from a source.
    /// </summary>
    /// <typeparam name="T">The type of the object.</typeparam>
    /// <param name="key">The key associated with the cached object.</param>
    /// <param name="fetchFunc">Function used to fetch the latest object from a source.</param>
    /// <param name="fetchPredicate">A function that determines whether to fetch the latest object or use the cached value.</param>
    /// <param name="absoluteExpiration">The absolute expiration time for the cached object.</param>
    /// <param name="shouldInvalidateOnError">Indicates whether the cached object should be invalidated if an error occurs.</param>
    /// <returns>The object retrieved from the cache or fetched from the source.</returns>
    Task<T> GetAndFetchLatestAsync<T>(string key, Func<IObservable<T>> fetchFunc, Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null, bool shouldInvalidateOnError = false, Func<T, bool> cacheValidationPredicate = null);

    /// <summary>
    /// Asynchronously invalidates the cached object associated with the provided key.
    /// </summary>
    /// <typeparam name="T">The type of the cached object.</typeparam>
    /// <param name="key">The key associated with the cached object.</param>
    Task InvalidateObjectAsync<T>(string key);

    /// <summary>
    /// Invalidates all data in the cache asynchronously, except for those with the specified keys.
    /// </summary>
    /// <param name="exclusionsKeys">The collection of keys to be excluded keys from being invalidated.</param>
    Task InvalidateAllExcluedAsync(IEnumerable<string> exclusionsKeys);

    /// <summary>
    /// Invalidates the provided list of keys asynchronously.
    /// </summary>
    /// <param name="keys">The list of keys to be invalidated.</param>
    Task InvalidateKeysAsync(IEnumerable<string> keys);

    /// <summary>
    /// Retrieves all keys asynchronously.
    /// </summary>
    Task<IEnumerable<string>> GetAllKeysAsync();
}
