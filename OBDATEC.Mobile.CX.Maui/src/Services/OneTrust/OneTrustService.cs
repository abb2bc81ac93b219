using OBDATEC.Mobile.CX.Maui.AppConfig;
using OneTrust.CMPSDK;

namespace OBDATEC.Mobile.CX.Maui.Services.OneTrust;

// The app's side of the OneTrust consent SDK. No fresh consent arrives from the SDK here: the
// tracking SDKs keep the choices cached from an earlier launch (or stay active).
public class OneTrustService : BaseOneTrustService, IOneTrustService
{
    public void InitSDK(OneTrustConfig oneTrustConfig) => InitSdkStatus();

    public void Load()
    {
        OTSDK.SharedInstance.LoadPreferenceCenter(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity, null);
    }

    protected override string GetUserAgent() => "Obleno Android";

    protected override void Log(string value) => System.Diagnostics.Debug.WriteLine(value);
}
