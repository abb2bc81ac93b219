/*
 * Declares a Facebook sign-in that returns a string result, and a sign-out.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public interface IFacebookSignInAuthenticator
{
    Task<string> AuthenticateAsync();
    void SignOutUser();
}
