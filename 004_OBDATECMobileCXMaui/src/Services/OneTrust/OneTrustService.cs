using OBDATEC.Mobile.CX.Maui.AppConfig;

namespace OBDATEC.Mobile.CX.Maui.Services.OneTrust;

// Stand-in for the OneTrust consent SDK. Without the SDK no fresh consent arrives: the tracking
// SDKs keep the choices cached from an earlier launch (or stay active), and no preference centre
// opens.
public class OneTrustService : BaseOneTrustService, IOneTrustService
{
    public void InitSDK(OneTrustConfig oneTrustConfig) => InitSdkStatus();

    public void Load()
    {
        Log("The OneTrust preference centre is not available.");
    }

    protected override string GetUserAgent() => "Obleno Android";

    protected override void Log(string value) => System.Diagnostics.Debug.WriteLine(value);
}
