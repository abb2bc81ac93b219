/*
 * Takes a OneTrustConfig to initialize an SDK, with a separate call to load it.
 */
using OBDATEC.Mobile.CX.Maui.AppConfig;

namespace OBDATEC.Mobile.CX.Maui.Services.OneTrust;

public interface IOneTrustService
{
    void InitSDK(OneTrustConfig oneTrustConfig);
    void Load();
}
