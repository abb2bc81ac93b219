namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

/// <summary>
/// The action sheet of the app's current page; the chosen button's text comes back.
/// </summary>
public class ActionSheetService : IActionSheetService
{
    public Task<string> DisplayActionSheetAsync(string title, string cancel, string destruction = null, params string[] buttons) =>
        Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(() =>
            Microsoft.Maui.Controls.Application.Current.Windows[0].Page.DisplayActionSheet(title, cancel, destruction, buttons));
}
