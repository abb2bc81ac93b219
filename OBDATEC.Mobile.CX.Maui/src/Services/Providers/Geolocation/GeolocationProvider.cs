/*
 * Reads the device position at medium accuracy, the last known position, and whether when-in-use
 * location is granted. Both position calls turn the listed platform failures into null instead of
 * throwing, so callers only need to test for null.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Geolocation;

/// <summary>
/// The device's location through MAUI's Geolocation. No position (location off, no permission,
/// timed out) gives null.
/// </summary>
public class GeolocationProvider : IGeolocationProvider
{
    /// <summary>
    /// Used by the parameterless overload.
    /// </summary>
    private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(10);

    public Task<GeoCoordinate?> GetCurrentLocationAsync() => GetCurrentLocationAsync(DefaultTimeout);

    public async Task<GeoCoordinate?> GetCurrentLocationAsync(TimeSpan locationTimeout)
    {
        try
        {
            // ConfigureAwait(false) lets the rest of the method run off the UI thread, so callers
            // must dispatch before touching UI.
            var location = await Microsoft.Maui.Devices.Sensors.Geolocation.Default
                .GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Medium, locationTimeout)).ConfigureAwait(false);

            // Only latitude and longitude are kept; altitude, accuracy and timestamp are dropped.
            return location == null ? null : new GeoCoordinate { Latitude = location.Latitude, Longitude = location.Longitude };
        }
        catch (Exception ex) when (ex is FeatureNotEnabledException or FeatureNotSupportedException or PermissionException or TaskCanceledException)
        {
            // A cancelled or timed-out request lands here as TaskCanceledException and, like the
            // other three, becomes null.
            return null;
        }
    }

    /// <summary>
    /// Only Granted counts, so Limited or Restricted give false.
    /// </summary>
    public async Task<bool> IsForegroundLocationAccessAllowedAsync() =>
        await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>().ConfigureAwait(false) == PermissionStatus.Granted;

    public async Task<Microsoft.Maui.Devices.Sensors.Location?> GetLastKnownLocationAsync()
    {
        try
        {
            return await Microsoft.Maui.Devices.Sensors.Geolocation.Default.GetLastKnownLocationAsync().ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is FeatureNotEnabledException or FeatureNotSupportedException or PermissionException)
        {
            // Unlike the current-position call, a TaskCanceledException is not caught here.
            return null;
        }
    }
}
