/*
 * Declares biometric sign-in: checking availability, prompting with a login request,
 * authenticating to get a login request back, and checking or removing stored credentials.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Biometric;

public interface IBiometricService
{
    Task<bool> IsAvailableAsync();
    Task<bool> ShowMessageAsync(LoginRequest loginRequest);
    Task<LoginRequest> AuthenticateAsync();
    Task<bool> HasCredentialsAsync();
    bool RemoveCredentials();
}
