using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Services.Idempotency;

/// <summary>
/// One key per submission: kept in the local cache until reset, so a retried request carries the
/// same key and the server does not act on it twice.
/// </summary>
public class IdempotencyService : IIdempotencyService
{
    private readonly ILocalCacheProvider localCache;

    public IdempotencyService(ILocalCacheProvider localCache)
    {
        this.localCache = localCache;
    }

    public Task<string> GetIdempotencyKeyAsync() =>
        localCache.GetOrFetchObjectAsync(Constants.CacheIdempotencyKey, () => Task.FromResult(Guid.NewGuid().ToString()));

    public Task ResetIdempotencyKeyAsync() => localCache.InvalidateObjectAsync<string>(Constants.CacheIdempotencyKey);
}
