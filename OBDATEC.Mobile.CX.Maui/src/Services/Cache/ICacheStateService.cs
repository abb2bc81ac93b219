/*
 * Declares the load state for data that comes first from a cache and then from a remote source.
 * Load methods run awaited or in the background, and flags report whether the cache or remote load
 * has finished or is running. The loader and the busy-indicator hooks are set as delegates that
 * each take a bool.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public interface ICacheStateService
{
    void Reset();
    void LoadFromRemoteWithoutCacheInBackground(bool forceRefresh = false);
    Task RefreshAsync();
    Task LoadFromCacheAsync();
    void LoadFromCacheInBackground();
    Task LoadFromRemoteAsync();
    void LoadFromRemoteInBackground();
    Task OnAppearing();
    Task LoadAsync(bool cacheOnly, bool forceRefresh);
    Task LoadAsync(bool cacheOnly, bool forceRefresh, bool catchExceptions);
    bool CatchExceptions { get; set; }
    Task<bool> WaitForRemoteAsync();
    Task<bool> WaitForRemoteAsync(bool suppressBusyIndicator);
    Func<bool, Task> InternalLoadAsync { get; set; }
    bool CacheLoaded { get; }
    bool RemoteLoaded { get; }
    bool RemoteLoading { get; }
    Func<bool, Task> SetIsBusyAsync { get; set; }
}
