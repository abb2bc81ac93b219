/*
 * Tracks a two-stage data load, a local cache stage and then a remote stage, and runs both through
 * the InternalLoadAsync delegate that an owning service assigns before any load; calling a load
 * while it is unset throws NullReferenceException. LoadAsync and its wrappers run the cache stage
 * until it succeeds once, and the remote stage until it succeeds or a refresh forces it again. The
 * Background variants start the same work without awaiting it and route faults to HandleException.
 * WaitForRemoteAsync lets a caller wait on the remote stage, either starting it or polling a load
 * already running, while toggling the optional busy callback.
 */
using System;
using System.Threading.Tasks;

using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;
using OBDATEC.Mobile.CX.Maui.Tracking.Traceables;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache
{
    public class CacheStateService : ICacheStateService
    {
        /// <summary>
        /// Set only after the cache stage completes without throwing, so a failed cache load is
        /// retried on the next LoadAsync call.
        /// </summary>
        private bool _cacheLoaded = false;
        private bool _remoteLoaded = false;
        private bool _remoteLoading = false;
        /// <summary>
        /// Default for the catchExceptions argument of the wrappers; when false, load failures
        /// reach whoever awaits the task.
        /// </summary>
        public bool CatchExceptions { get; set; }
        public Screen ErrorDialogScreen { get; set; } = Screen.HomePage;

        /// <summary>
        /// Clears the flags but does not stop a load in progress, which can still set _remoteLoaded
        /// to true when it finishes.
        /// </summary>
        public void Reset()
        {
            _cacheLoaded = false;
            _remoteLoaded = false;
            _remoteLoading = false;
        }

        public void LoadFromRemoteWithoutCacheInBackground(bool forceRefresh = false)
        {
            // Skips the cache stage, so CacheLoaded is unchanged; with forceRefresh false this
            // does nothing once a remote load has succeeded.
            if (!_remoteLoaded || forceRefresh)
            {
                InternalLoadRemoteAsync().ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        HandleException(t.Exception);
                    }
                });
            }
        }

        public Task RefreshAsync()
        {
            return LoadAsync(cacheOnly: false, forceRefresh: true, catchExceptions: CatchExceptions);
        }

        public Task LoadFromCacheAsync()
        {
            return LoadAsync(cacheOnly: true, forceRefresh: false, catchExceptions: CatchExceptions);
        }

        public void LoadFromCacheInBackground()
        {
            LoadFromCacheAsync().ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    HandleException(t.Exception);
                }
            });
        }

        /// <summary>
        /// Load local cache and remote cache
        /// </summary>
        public Task LoadFromRemoteAsync()
        {
            return LoadAsync(cacheOnly: false, forceRefresh: false, catchExceptions: CatchExceptions);
        }

        public void LoadFromRemoteInBackground()
        {
            LoadFromRemoteAsync().ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    HandleException(t.Exception);
                }
            });
        }

        public Task OnAppearing() => RefreshAsync();

        public Task LoadAsync(bool cacheOnly, bool forceRefresh)
        {
            return LoadAsync(cacheOnly, forceRefresh, CatchExceptions);
        }

        public async Task LoadAsync(bool cacheOnly, bool forceRefresh, bool catchExceptions)
        {
            try
            {
                // Example: a first call with cacheOnly false runs InternalLoadAsync(true) and then
                // InternalLoadAsync(false); a second call runs neither unless forceRefresh is
                // true, which reruns only the remote stage.
                if (!_cacheLoaded)
                {
                    await InternalLoadAsync(true);
                    _cacheLoaded = true;
                }

                if (!cacheOnly && (!_remoteLoaded || forceRefresh))
                {
                    await InternalLoadRemoteAsync();
                }
            }
            catch (System.Exception ex) when (catchExceptions)
            {
                // The exception filter means that with catchExceptions false nothing is caught
                // here and the returned task faults instead.
                HandleException(ex);
            }
        }

        public void HandleException(System.Exception ex)
        {
            // Background loads pass the task's AggregateException; its inner exception carries
            // the error code the dialog is chosen by.
            _ = ServicesProvider.GetProvider<IExceptionHandlerService>().HandleExceptionAsync((ex as AggregateException)?.InnerException ?? ex, ErrorDialogScreen.ToString());
        }

        private async Task InternalLoadRemoteAsync()
        {
            try
            {
                // Cleared first so that, during and after a failed refresh, RemoteLoaded reports
                // false rather than an earlier success.
                _remoteLoaded = false;
                _remoteLoading = true;
                await InternalLoadAsync(false);
                _remoteLoaded = true;
            }
            finally
            {
                _remoteLoading = false;
            }
        }

        public Task<bool> WaitForRemoteAsync() => WaitForRemoteAsync(suppressBusyIndicator: false);
        public async Task<bool> WaitForRemoteAsync(bool suppressBusyIndicator)
        {
            // When the remote stage has already succeeded, this returns true at once without
            // calling the busy callback.
            if (!_remoteLoaded)
            {
                try
                {
                    if (!suppressBusyIndicator) await (SetIsBusyAsync?.Invoke(true) ?? Task.CompletedTask);

                    if (!_remoteLoading)
                    {
                        await InternalLoadRemoteAsync();
                    }
                    else
                    {
                        // This loop ends once the running load finishes; if it fails,
                        // _remoteLoaded stays false and the wait returns false.
                        while (!_remoteLoaded && _remoteLoading)
                        {
                            await Task.Delay(100);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors are reported here rather than rethrown, and the method then returns
                    // false.
                    HandleException(ex);
                }
                finally
                {
                    if (!suppressBusyIndicator) await (SetIsBusyAsync?.Invoke(false) ?? Task.CompletedTask);
                }
            }
            return _remoteLoaded;
        }
        public Func<bool, Task> SetIsBusyAsync { get; set; }

        public Func<bool, Task> InternalLoadAsync { get; set; }
        public bool CacheLoaded
        {
            get { return _cacheLoaded; }
        }

        public bool RemoteLoaded
        {
            get { return _remoteLoaded; }
        }

        public bool RemoteLoading
        {
            get { return _remoteLoading; }
        }
    }
}
