/*
 * Checks and requests camera, photo and storage permissions directly through MAUI and hands
 * location to the location permission provider. To build the list of primers, it also asks the
 * push and tracking services for their state.
 */
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Platform;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;

/// <summary>
/// The device's permissions through MAUI's Permissions. Requests run on the UI dispatcher.
/// </summary>
public class PermissionProvider : IPermissionProvider
{
    /// <summary>
    /// The three collaborators queried by CheckForOutstandingPermissionPrimersAsync; the location
    /// provider also backs CheckLocationPermissionsAsync.
    /// </summary>
    private readonly ILocationPermissionProvider locationPermissionProvider;
    private readonly IPushNotificationService pushNotificationService;
    private readonly IATTService attService;

    public PermissionProvider(ILocationPermissionProvider locationPermissionProvider, IPushNotificationService pushNotificationService, IATTService attService)
    {
        this.locationPermissionProvider = locationPermissionProvider;
        this.pushNotificationService = pushNotificationService;
        this.attService = attService;
    }

    /// <summary>
    /// Each Check method only reads the status and never prompts.
    /// </summary>
    public Task<PermissionStatus> CheckCameraPermissionAsync() => Permissions.CheckStatusAsync<Permissions.Camera>();

    public Task<PermissionStatus> CheckStoragePermissionAsync() => Permissions.CheckStatusAsync<Permissions.StorageWrite>();

    public Task<PermissionStatus> CheckPhotoPermissionAsync() => Permissions.CheckStatusAsync<Permissions.Photos>();

    public Task<LocationPermissionStatus> CheckLocationPermissionsAsync() => locationPermissionProvider.GetLocationPermissionStatuses();

    /// <summary>
    /// The results are keyed by the names passed in. With ["Camera", "Location"], only "Camera"
    /// gets an entry, and a repeated name is asked again and overwrites its earlier result.
    /// </summary>
    public async Task<Dictionary<string, PermissionStatus>> RequestPermissionsAsync(List<string> permissions)
    {
        var results = new Dictionary<string, PermissionStatus>();
        foreach (var permission in permissions)
        {
            // Names must match MAUI's permission class names exactly, case included. Any other
            // name maps to null and is skipped.
            Func<Task<PermissionStatus>> request = permission switch
            {
                nameof(Permissions.Camera) => Permissions.RequestAsync<Permissions.Camera>,
                nameof(Permissions.Photos) => Permissions.RequestAsync<Permissions.Photos>,
                nameof(Permissions.StorageRead) => Permissions.RequestAsync<Permissions.StorageRead>,
                nameof(Permissions.StorageWrite) => Permissions.RequestAsync<Permissions.StorageWrite>,
                _ => null
            };

            if (request != null)
            {
                // Each request is awaited before the next one starts, so the prompts appear one at
                // a time.
                results[permission] = await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(request);
            }
        }

        return results;
    }

    /// <summary>
    /// Returns true without knowing whether the settings screen actually opened.
    /// </summary>
    public bool OpenAppSettings()
    {
        AppInfo.Current.ShowSettingsUI();
        return true;
    }

    public async Task<bool> HasCameraPermissionAsync()
    {
        var status = await CheckCameraPermissionAsync();
        // A prompt appears only when the status is not already Granted.
        if (status != PermissionStatus.Granted)
        {
            status = await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(Permissions.RequestAsync<Permissions.Camera>);
        }

        return status == PermissionStatus.Granted;
    }

    /// <summary>
    /// A primer is outstanding while its permission can still be asked for: location not granted
    /// and askable, push never asked (Unknown), tracking wanted.
    /// </summary>
    public async Task<List<PermissionPrimer>> CheckForOutstandingPermissionPrimersAsync()
    {
        var primers = new List<PermissionPrimer>();

        var location = await locationPermissionProvider.GetLocationPermissionStatuses();
        // The && short-circuits, so CheckCanRequestPermissions is asked only when foreground
        // access is not yet granted.
        if (location.ForegroundAccessStatus != PermissionStatus.Granted
            && await locationPermissionProvider.CheckCanRequestPermissions(LocationAccessMode.Foreground))
        {
            primers.Add(PermissionPrimer.Location);
        }

        // Only Unknown counts as never asked; Denied and Granted both add no primer.
        if (await pushNotificationService.GetPushNotificationPermissionStatusAsync() == PermissionStatus.Unknown)
        {
            primers.Add(PermissionPrimer.PushNotification);
        }

        if (attService.ShouldRequestTrackingPermission)
        {
            primers.Add(PermissionPrimer.Tracking);
        }

        // Primers come out in the order location, push notification, tracking.
        return primers;
    }
}
