// Stand-in for signing in with Facebook: Facebook's sign-in cannot be reached from this build, so the
// provider refuses every attempt and nobody is signed in.
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public class FacebookAuthenticationService : IExternalAuthenticationService
{
    public FacebookAuthenticationService()
    {
    }

    public FacebookAuthenticationService(IAccountService accountService, IAppSettings appSettings, IDeviceInfoProvider deviceInfo, IDialogProvider dialog, INavigationService navigation)
    {
    }

    public Func<bool, Task> IsBusyAsync { get; set; }

    public Func<Task<bool>> ShowTermAndConditionAsync { get; set; }

    /// <summary>
    /// The provider refuses: no account comes back, so the session is left as it was.
    /// </summary>
    public Task OnAuthenticateAsync() => Task.CompletedTask;

    /// <summary>
    /// Nobody is signed in with Facebook, so there is no one to sign out.
    /// </summary>
    public void SignOutUser()
    {
    }
}
