using OBDATEC.Mobile.CX.Client.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Permission;

/// <summary>
/// What location permission providers share: the statuses MAUI reports, and a stored note that
/// the system has already answered a background request (after which it shows no more prompts).
/// </summary>
public abstract class BaseLocationPermissionsProvider : ILocationPermissionProvider
{
    private const string BackgroundRequestFulfilledKey = "BackgroundLocationRequestFulfilled";

    protected readonly IPreferencesProvider preferencesProvider;

    protected BaseLocationPermissionsProvider(IPreferencesProvider preferencesProvider)
    {
        this.preferencesProvider = preferencesProvider;
    }

    public bool IsCurrentlyRequestingPermissions { get; protected set; }

    public abstract Task<LocationPermissionStatus> RequestLocationPermissions(LocationAccessMode accessMode = LocationAccessMode.Background);

    public abstract Task<LocationPermissionStatus> GetLocationPermissionStatuses();

    public abstract Task<bool> CheckCanRequestPermissions(LocationAccessMode accessMode);

    public async Task<bool> CheckAreLocationServicesGranted(LocationAccessMode mode)
    {
        var status = await GetLocationPermissionStatuses();
        return mode == LocationAccessMode.Background
            ? status.BackgroundAccessStatus == PermissionStatus.Granted
            : status.ForegroundAccessStatus == PermissionStatus.Granted;
    }

    protected abstract Task<PermissionStatus> RequestPermissionAsync(Func<Task<PermissionStatus>> permissionRequest, LocationAccessMode accessMode);

    /// <summary>
    /// MAUI refuses to check background location when the app does not declare it, so a refusal
    /// there means not declared.
    /// </summary>
    protected async Task<LocationPermissionStatus> GetPermissionStatusesFromSystem()
    {
        var status = new LocationPermissionStatus
        {
            ForegroundAccessStatus = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>()
        };

        try
        {
            status.BackgroundAccessStatus = await Permissions.CheckStatusAsync<Permissions.LocationAlways>();
            status.AreBackgroundPermissionsDeclared = true;
        }
        catch (PermissionException)
        {
            status.BackgroundAccessStatus = PermissionStatus.Denied;
        }

        return status;
    }

    protected Task<bool> GetHasSystemFulfilledBackgroundRequest() =>
        Task.FromResult(preferencesProvider.GetValue<bool>(BackgroundRequestFulfilledKey));

    protected Task LogBackgroundRequestFulfilled(bool fulfilled)
    {
        preferencesProvider.SetValue(BackgroundRequestFulfilledKey, fulfilled);
        return Task.CompletedTask;
    }
}
