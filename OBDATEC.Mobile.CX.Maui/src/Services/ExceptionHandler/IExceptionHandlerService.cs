/*
 * Declares handling an exception for a screen, with or without an error code, and setting a user
 * id.
 */
using OBDATEC.Mobile.CX.Maui.Exceptions;

namespace OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;

public interface IExceptionHandlerService
{
    bool SetUserId(bool forceUpdate = false);
    Task HandleExceptionAsync(Exception ex, string screenName);
    Task HandleExceptionAsync(Exception ex, ErrorCode errorCode, string screenName);
}
