/*
 * Contract for switching tracking and advertiser tracking on or off, and for reporting a tracking
 * SDK's name.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.OneTruest;

public interface IPrivacyConfiguration
{
    void SetTrackingStatus(bool enabled);
    void SetAdvertiserTrackingStatus(bool enabled);
    string GetTrackingSdkName();
}
