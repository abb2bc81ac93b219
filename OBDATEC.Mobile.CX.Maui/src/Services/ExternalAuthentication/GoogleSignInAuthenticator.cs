namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

// Stand-in for the Google sign-in SDK: every sign-in is refused.
public class GoogleSignInAuthenticator : IGoogleSignInAuthenticator
{
    public Task<string> AuthenticateAsync() => Task.FromException<string>(BaseExternalAuthenticationService.Refused("Google"));

    public void SignOutUser()
    {
    }
}
