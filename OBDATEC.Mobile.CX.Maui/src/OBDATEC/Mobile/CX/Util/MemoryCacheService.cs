namespace OBDATEC.Mobile.CX.Util;

/// <summary>
/// One value kept in memory for a time to live: the first read after it expires fetches it again.
/// Readers at the same moment share one fetch; a fetch that fails is not kept.
/// </summary>
public class MemoryCacheService<T>
{
    private readonly Func<Task<T>> fetch;
    private readonly TimeSpan timeToLive;
    private readonly object gate = new();
    private Task<T> value;
    private DateTime fetchedAtUtc;

    public MemoryCacheService(Func<Task<T>> fetch, TimeSpan timeToLive)
    {
        this.fetch = fetch;
        this.timeToLive = timeToLive;
    }

    public async Task<T> GetValueAsync()
    {
        Task<T> current;
        lock (gate)
        {
            if (value == null || value.IsFaulted || value.IsCanceled || DateTime.UtcNow - fetchedAtUtc > timeToLive)
            {
                value = fetch();
                fetchedAtUtc = DateTime.UtcNow;
            }

            current = value;
        }

        return await current.ConfigureAwait(false);
    }
}
