// Stand-in for Akavache's object methods on IBlobCache: objects are kept as Newtonsoft.Json text under their key.
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Akavache;

public static class JsonSerializationMixin
{
    public static IObservable<Unit> InsertObject<T>(this IBlobCache cache, string key, T value, DateTimeOffset? absoluteExpiration = null) =>
        cache.Insert(key, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)), absoluteExpiration);

    public static IObservable<Unit> InsertObject<T>(this IBlobCache cache, string key, T value, TimeSpan expiration) =>
        cache.InsertObject(key, value, DateTimeOffset.Now + expiration);

    public static IObservable<T> GetObject<T>(this IBlobCache cache, string key) =>
        cache.Get(key).Select(data => JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(data)));

    /// <summary>The cached object, or else fetchFunc's result, which is then cached.</summary>
    public static IObservable<T> GetOrFetchObject<T>(this IBlobCache cache, string key, Func<Task<T>> fetchFunc, DateTimeOffset? absoluteExpiration = null) =>
        cache.GetObject<T>(key).Catch<T, KeyNotFoundException>(_ => Observable.FromAsync(async () =>
        {
            var value = await fetchFunc().ConfigureAwait(false);
            await cache.InsertObject(key, value, absoluteExpiration);
            return value;
        }));

    /// <summary>
    /// Gives the cached object first (if any), then, when there is none or fetchPredicate asks for it
    /// by the cached object's age, the fetched one, which is cached when cacheValidationPredicate allows.
    /// </summary>
    public static IObservable<T> GetAndFetchLatest<T>(this IBlobCache cache, string key, Func<IObservable<T>> fetchFunc,
        Func<DateTimeOffset, bool> fetchPredicate = null, DateTimeOffset? absoluteExpiration = null,
        bool shouldInvalidateOnError = false, Func<T, bool> cacheValidationPredicate = null) =>
        Observable.Create<T>(async observer =>
        {
            var createdAt = await cache.GetCreatedAt(key);
            if (createdAt is { } cachedAt)
            {
                observer.OnNext(await cache.GetObject<T>(key));
                if (fetchPredicate is not null && !fetchPredicate(cachedAt))
                {
                    observer.OnCompleted();
                    return;
                }
            }

            T latest;
            try
            {
                latest = await fetchFunc();
            }
            catch (Exception ex)
            {
                if (shouldInvalidateOnError)
                    await cache.Invalidate(key);
                observer.OnError(ex);
                return;
            }

            if (cacheValidationPredicate is null || cacheValidationPredicate(latest))
                await cache.InsertObject(key, latest, absoluteExpiration);
            observer.OnNext(latest);
            observer.OnCompleted();
        });

    public static IObservable<Unit> InvalidateObject<T>(this IBlobCache cache, string key) => cache.Invalidate(key);
}
