using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

/// <summary>
/// Returns the button that was tapped. With isPopClosedAfterAction false the popup can stay open
/// after an action.
/// </summary>
public interface IDialogProvider
{
    Task<DialogButtonItem> ShowAlertAsync(List<IDialogItem> dialogItems, string title, string message, bool isCloseVisible = true, bool isPopClosedAfterAction = true);

    bool IsPopupVisible { get; }
}
