using Mopups.Interfaces;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

/// <summary>
/// Shows the app's CustomDialogView as a popup (on the UI dispatcher) and waits for its answer:
/// the tapped button, or null when it was closed. The look options have no setting in
/// CustomDialogView and change nothing.
/// </summary>
public class DialogProvider : IDialogProvider
{
    private readonly IPopupNavigation popupNavigation;
    private int visiblePopups;

    public DialogProvider(IPopupNavigation popupNavigation)
    {
        this.popupNavigation = popupNavigation;
    }

    public bool IsPopupVisible => visiblePopups > 0;

    public async Task<DialogButtonItem> ShowAlertAsync(List<IDialogItem> dialogItems, string title, string message = null, bool isCloseVisible = true, bool isPopClosedAfterAction = true,
        bool cancelable = true, bool hideCloseIcon = false, bool showCloseButton = true, bool isCancelable = true, bool dismissOnPopupBackgroundTap = true,
        bool dismissOnPlatformBack = true, bool addOverlay = true, bool addHaptic = false, bool fullyScreenWide = false, bool addTopOffset = false,
        bool shouldCenterTitle = false, bool alertButtonsAsVertical = false)
    {
        Interlocked.Increment(ref visiblePopups);
        try
        {
            var dialog = await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(async () =>
            {
                var view = new CustomDialogView(dialogItems ?? new List<IDialogItem>(), title, message,
                    isCloseVisible && showCloseButton && !hideCloseIcon, isPopClosedAfterAction)
                {
                    CloseWhenBackgroundIsClicked = cancelable && isCancelable && dismissOnPopupBackgroundTap
                };
                await popupNavigation.PushAsync(view);
                return view;
            });

            return await dialog.GetResultAsync();
        }
        finally
        {
            Interlocked.Decrement(ref visiblePopups);
        }
    }
}
