using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;

/// <summary>
/// Asks for background access by default, so foreground-only callers must pass that mode
/// themselves.
/// </summary>
public interface ILocationPermissionProvider
{
    /// <summary>
    /// Requests location permissions from the user.
    /// </summary>
    /// <param name="accessMode">The mode in which the runtime will request the user's location.</param>
    Task<LocationPermissionStatus> RequestLocationPermissions(LocationAccessMode accessMode = LocationAccessMode.Background);

    /// <summary>
    /// Gets the status of location permissions for background and foreground.
    /// </summary>
    Task<LocationPermissionStatus> GetLocationPermissionStatuses();

    /// <summary>
    /// Checks if the current location permissions allow location services for the specified location access mode.
    /// </summary>
    Task<bool> CheckAreLocationServicesGranted(LocationAccessMode mode);

    /// <summary>
    /// Checks if the application has location permissions and is able to request the user to allow permissions.
    /// </summary>
    Task<bool> CheckCanRequestPermissions(LocationAccessMode accessMode);

    /// <summary>
    /// Gets a value that indicates whether the app is currently requesting permissions from the OS.
    /// </summary>
    bool IsCurrentlyRequestingPermissions { get; }
}
