/*
 * Reports whether tracking permission should be requested, and requests tracking authorization
 * asynchronously.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IATTService
{
    bool ShouldRequestTrackingPermission { get; }

    Task RequestTrackingAuthorizationAsync();
}
