/*
 * Shows an action sheet with a title, a cancel label, an optional destructive label and any number
 * of buttons, and returns a string.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IActionSheetService
{
    Task<string> DisplayActionSheetAsync(string title, string cancel, string destruction = null, params string[] buttons);
}
