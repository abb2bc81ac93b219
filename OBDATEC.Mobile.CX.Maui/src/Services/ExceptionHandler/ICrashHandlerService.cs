/*
 * Declares crash reporting: setting the user id and tracking errors by code.
 */
using OBDATEC.Mobile.CX.Maui.Exceptions;

namespace OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;

public interface ICrashHandlerService
{
    bool SetUserId(bool forceUpdate);
    Task TrackErrorAsync(ErrorCode errorCode, Exception ex);
}
