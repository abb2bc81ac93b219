/*
 * Declares starting an external sign-in and signing the user out.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

public interface IExternalAuthenticationService
{
    Task OnAuthenticateAsync();
    void SignOutUser();
}
