using System.Diagnostics;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;

/// <summary>
/// Records errors with their code and the signed-in user's id in the app's trace output.
/// </summary>
public class CrashHandlerService : ICrashHandlerService
{
    private readonly ISecurityContextProvider securityContext;
    private string userId;

    public CrashHandlerService(ISecurityContextProvider securityContext)
    {
        this.securityContext = securityContext;
    }

    /// <summary>
    /// Takes the user's email as id when none is set yet, or always when forced.
    /// </summary>
    public bool SetUserId(bool forceUpdate)
    {
        if (userId != null && !forceUpdate)
        {
            return false;
        }

        userId = securityContext.User?.Email;
        return userId != null;
    }

    public Task TrackErrorAsync(ErrorCode errorCode, Exception ex)
    {
        Trace.WriteLine($"Error {errorCode} (user {userId ?? "guest"}): {ex}");
        return Task.CompletedTask;
    }
}
