// Stand-in for signing in with Facebook: Facebook's sign-in cannot be reached from this build, so the
// provider refuses every attempt and nobody is signed in.
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public class FacebookAuthenticationService : BaseExternalAuthenticationService
{
    public FacebookAuthenticationService()
    {
    }

    public FacebookAuthenticationService(IAccountService accountService, IAppSettings appSettings, IDeviceInfoProvider deviceInfo, IDialogProvider dialog, INavigationService navigation)
    {
    }

    /// <summary>
    /// The provider refuses: no account comes back, the session is left as it was and the sign-in
    /// screen tells the user that sign-in failed.
    /// </summary>
    public override Task OnAuthenticateAsync() => Task.FromException(Refused("Facebook"));

    /// <summary>
    /// Nobody is signed in with Facebook, so there is no one to sign out.
    /// </summary>
    public override void SignOutUser()
    {
    }
}
