/*
 * Each error is recorded through the crash handler first and then shown as an alert built from its
 * DialogMessageMap entry; the overload without a code derives it and hands off to the other.
 */
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

namespace OBDATEC.Mobile.CX.Maui.Services.ExceptionHandler;

/// <summary>
/// Records an error and shows the dialog DialogMessageMap gives for its code (an AppException's
/// own code, Unknown for any other exception; codes without an entry get the Unknown one).
/// </summary>
public class ExceptionHandlerService : IExceptionHandlerService
{
    private readonly IDialogProvider dialogProvider;
    private readonly ICrashHandlerService crashHandler;

    public ExceptionHandlerService(IDialogProvider dialogProvider, ICrashHandlerService crashHandler)
    {
        this.dialogProvider = dialogProvider;
        this.crashHandler = crashHandler;
    }

    public bool SetUserId(bool forceUpdate = false) => crashHandler.SetUserId(forceUpdate);

    public Task HandleExceptionAsync(Exception ex, string screenName) =>
        HandleExceptionAsync(ex, (ex as AppException)?.ErrorCode ?? ErrorCode.Unknown, screenName);

    public async Task HandleExceptionAsync(Exception ex, ErrorCode errorCode, string screenName)
    {
        // Tracking is awaited before the dialog, so the error is recorded even if showing the
        // alert fails.
        await crashHandler.TrackErrorAsync(errorCode, ex);

        // The fallback uses First, so a map with no Unknown entry throws InvalidOperationException
        // here.
        var dialogMessage = DialogMessageMap.Map.FirstOrDefault(x => x.ErrorCode == errorCode)
                            ?? DialogMessageMap.Map.First(x => x.ErrorCode == ErrorCode.Unknown);

        // The positive button is always present and first; a negative one, styled secondary and
        // marked as cancel, follows only when the entry has text for it.
        var buttons = new List<IDialogItem> { new DialogButtonItem { Title = dialogMessage.PositiveButtonText } };
        if (!string.IsNullOrEmpty(dialogMessage.NegativeButtonText))
        {
            buttons.Add(new DialogButtonItem { Title = dialogMessage.NegativeButtonText, ButtonStyle = ButtonStyle.Secondary, IsCancel = true });
        }

        await dialogProvider.ShowAlertAsync(buttons, dialogMessage.Title, dialogMessage.Message);
    }
}
