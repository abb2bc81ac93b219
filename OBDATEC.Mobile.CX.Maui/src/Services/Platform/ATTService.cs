namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

/// <summary>
/// App Tracking Transparency is Apple's: Android has no such prompt, so there is never one to ask.
/// </summary>
public class ATTService : IATTService
{
    public bool ShouldRequestTrackingPermission => false;

    public Task RequestTrackingAuthorizationAsync() => Task.CompletedTask;
}
