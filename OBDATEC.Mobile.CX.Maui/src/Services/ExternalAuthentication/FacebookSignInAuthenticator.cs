namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

// Stand-in for the Facebook sign-in SDK: every sign-in is refused.
public class FacebookSignInAuthenticator : IFacebookSignInAuthenticator
{
    public Task<string> AuthenticateAsync() => Task.FromException<string>(BaseExternalAuthenticationService.Refused("Facebook"));

    public void SignOutUser()
    {
    }
}
