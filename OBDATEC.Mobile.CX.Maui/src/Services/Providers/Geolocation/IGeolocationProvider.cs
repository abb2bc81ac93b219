using Microsoft.Maui.Devices.Sensors;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;

/// <summary>
/// Location can return null when no position is available. The timeout overload limits how long it
/// waits.
/// </summary>
public interface IGeolocationProvider
{
    /// <summary>
    /// Gets the current location.
    /// </summary>
    Task<GeoCoordinate?> GetCurrentLocationAsync();

    /// <summary>
    /// Gets the current location asynchronously with a specified timeout.
    /// </summary>
    /// <param name="locationTimeout">The timeout duration for obtaining the location.</param>
    Task<GeoCoordinate?> GetCurrentLocationAsync(TimeSpan locationTimeout);

    /// <summary>
    /// Checks if the app is allowed to access the device's location while in the foreground.
    /// </summary>
    Task<bool> IsForegroundLocationAccessAllowedAsync();

    /// <summary>
    /// Gets the last known location asynchronously.
    /// </summary>
    Task<Microsoft.Maui.Devices.Sensors.Location?> GetLastKnownLocationAsync();
}
