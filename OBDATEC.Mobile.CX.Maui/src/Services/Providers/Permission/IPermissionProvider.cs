using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;

/// <summary>
/// Represents an interface for providing permission-related functionality.
/// </summary>
public interface IPermissionProvider
{
    /// <summary>
    /// Asynchronously checks if the camera permission is granted.
    /// </summary>
    /// <returns>A task representing the asynchronous operation. The task result is the camera permission status.</returns>
    Task<PermissionStatus> CheckCameraPermissionAsync();

    /// <summary>
    /// Asynchronously checks if the storage permission is granted.
    /// </summary>
    /// <returns>A task representing the asynchronous operation. The task result is the storage permission status.</returns>
    Task<PermissionStatus> CheckStoragePermissionAsync();

    /// <summary>
    /// Asynchronously checks if the permission to access photos is granted.
    /// </summary>
    /// <returns>A task representing the asynchronous operation. The task result is the photo permission status.</returns>
    Task<PermissionStatus> CheckPhotoPermissionAsync();

    /// <summary>
    /// Asynchronously checks if the location permissions are granted.
    /// </summary>
    /// <returns>A task representing the asynchronous operation. The task result is the location permission status.</returns>
    Task<LocationPermissionStatus> CheckLocationPermissionsAsync();

    /// <summary>
    /// Asynchronously requests the specified permissions.
    /// </summary>
    /// <param name="permissions">The permissions to request.</param>
    /// <returns>A task representing the asynchronous operation. The task result is a dictionary of the requested permissions and their statuses.</returns>
    Task<Dictionary<string, PermissionStatus>> RequestPermissionsAsync(List<string> permissions);

    /// <summary>
    /// Opens the application settings.
    /// </summary>
    /// <returns>True if the settings were opened successfully; otherwise, false.</returns>
    bool OpenAppSettings();

    /// <summary>
    /// Asynchronously checks if the app has camera permission.
    /// </summary>
    /// <returns>A task representing the asynchronous operation. The task result is true if the app has camera permission; otherwise, false.</returns>
    Task<bool> HasCameraPermissionAsync();

    /// <summary>
    /// Asynchronously retrieves the outstanding permission primers for the app.
    /// </summary>
    Task<List<PermissionPrimer>> CheckForOutstandingPermissionPrimersAsync();
}
