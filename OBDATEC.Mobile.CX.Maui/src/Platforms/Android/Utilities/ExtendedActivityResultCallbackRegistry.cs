using System.Collections.Concurrent;
using global::Android.App;
using global::Android.Content;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;

/// <summary>
/// Hands out request codes for StartActivityForResult and calls the callback registered under a
/// code when MainActivity receives that activity result.
/// </summary>
public static class ExtendedActivityResultCallbackRegistry
{
    // Above the codes the app uses itself (Google Pay 1000, push permission 1001).
    private static int lastRequestCode = 2000;
    private static readonly ConcurrentDictionary<int, Action<Result, Intent>> callbacks = new();

    public static int RegisterActivityResultCallback(Action<Result, Intent> callback)
    {
        var requestCode = Interlocked.Increment(ref lastRequestCode);
        callbacks[requestCode] = callback;
        return requestCode;
    }

    public static void UnregisterActivityResultCallback(int requestCode) => callbacks.TryRemove(requestCode, out _);

    public static void InvokeActivityResultCallback(int requestCode, Result resultCode, Intent data)
    {
        if (callbacks.TryGetValue(requestCode, out var callback))
        {
            callback(resultCode, data);
        }
    }
}
