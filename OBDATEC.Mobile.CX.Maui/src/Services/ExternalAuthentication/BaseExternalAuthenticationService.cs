using OBDATEC.Mobile.CX.Maui.Exceptions;

namespace OBDATEC.Mobile.CX.Maui.Services.ExternalAuthentication;

/// <summary>
/// What the outside sign-in services share: the busy and terms callbacks the sign-in screen sets,
/// and the refusal the stand-ins answer with.
/// </summary>
public abstract class BaseExternalAuthenticationService : IExternalAuthenticationService
{
    public Func<bool, Task> IsBusyAsync { get; set; }

    public Func<Task<bool>> ShowTermAndConditionAsync { get; set; }

    public abstract Task OnAuthenticateAsync();

    public virtual void SignOutUser()
    {
    }

    /// <summary>
    /// The sign-in screen shows this failure to the user.
    /// </summary>
    public static AppException Refused(string provider) => new AppException(ErrorCode.InvalidExternalTokenType, $"{provider} sign-in failed.");
}
