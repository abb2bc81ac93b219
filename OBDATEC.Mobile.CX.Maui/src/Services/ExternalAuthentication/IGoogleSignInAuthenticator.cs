/*
 * Declares a Google sign-in that returns a string result, and a sign-out.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public interface IGoogleSignInAuthenticator
{
    Task<string> AuthenticateAsync();
    void SignOutUser();
}
