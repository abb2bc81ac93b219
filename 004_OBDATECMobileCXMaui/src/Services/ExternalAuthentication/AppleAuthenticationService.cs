using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

// Stand-in for Sign in with Apple: the provider refuses every sign-in.
public class AppleAuthenticationService : BaseExternalAuthenticationService
{
    public AppleAuthenticationService(IAccountService accountService, IAppSettings appSettings, IDeviceInfoProvider deviceInfo, IDialogProvider dialog, INavigationService navigation)
    {
    }

    public override Task OnAuthenticateAsync() => Task.FromException(Refused("Apple"));
}
