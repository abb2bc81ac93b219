using AndroidX.Core.View;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using Platform = Microsoft.Maui.ApplicationModel.Platform;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Services;

/// <summary>
/// Android's status bar: its height (in device-independent units) from the system's
/// status_bar_height dimension, and its icons drawn dark ("dark") or light (any other colour).
/// </summary>
public class StatusBarService : IStatusBarService
{
    public int Height
    {
        get
        {
            var resources = Platform.CurrentActivity.Resources;
            var id = resources.GetIdentifier("status_bar_height", "dimen", "android");
            return id > 0 ? (int)(resources.GetDimensionPixelSize(id) / resources.DisplayMetrics.Density) : 0;
        }
    }

    public void ChangeStatusBarColor(string foregroundColor)
    {
        var window = Platform.CurrentActivity.Window;
        WindowCompat.GetInsetsController(window, window.DecorView).AppearanceLightStatusBars =
            string.Equals(foregroundColor, "dark", StringComparison.OrdinalIgnoreCase);
    }
}
