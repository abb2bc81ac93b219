// Stand-in for signing in with Google: Google's sign-in cannot be reached from this build, so the
// provider refuses every attempt and nobody is signed in.
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public class GoogleAuthenticationService : BaseExternalAuthenticationService
{
    public GoogleAuthenticationService()
    {
    }

    public GoogleAuthenticationService(IAccountService accountService, IAppSettings appSettings, IDeviceInfoProvider deviceInfo, IDialogProvider dialog, INavigationService navigation)
    {
    }

    /// <summary>
    /// The provider refuses: no account comes back, the session is left as it was and the sign-in
    /// screen tells the user that sign-in failed.
    /// </summary>
    public override Task OnAuthenticateAsync() => Task.FromException(Refused("Google"));

    /// <summary>
    /// Nobody is signed in with Google, so there is no one to sign out.
    /// </summary>
    public override void SignOutUser()
    {
    }
}
