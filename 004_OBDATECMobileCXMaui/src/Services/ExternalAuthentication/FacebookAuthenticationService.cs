using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.AppConfig;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

// Stand-in for Facebook sign-in: the sign-in goes to IFacebookSignInAuthenticator, which refuses it.
public class FacebookAuthenticationService : BaseExternalAuthenticationService
{
    public FacebookAuthenticationService(IAccountService accountService, IAppSettings appSettings, IDeviceInfoProvider deviceInfo, IDialogProvider dialog, INavigationService navigation)
    {
    }

    public override Task OnAuthenticateAsync() => ServicesProvider.GetProvider<IFacebookSignInAuthenticator>().AuthenticateAsync();

    public override void SignOutUser() => ServicesProvider.GetProvider<IFacebookSignInAuthenticator>().SignOutUser();
}
