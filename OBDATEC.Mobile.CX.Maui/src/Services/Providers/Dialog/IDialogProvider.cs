using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.Dialog;

/// <summary>
/// Returns the button that was tapped. With isPopClosedAfterAction false the popup can stay open
/// after an action.
/// </summary>
public interface IDialogProvider
{
    /// <summary>
    /// The later parameters are the options callers name: hideCloseIcon and showCloseButton decide
    /// the close icon with isCloseVisible; cancelable, isCancelable and dismissOnPopupBackgroundTap
    /// whether a tap outside closes it, dismissOnPlatformBack whether back does; the rest ask for a
    /// look (overlay, haptic, width, top offset, centred title, stacked buttons).
    /// </summary>
    Task<DialogButtonItem> ShowAlertAsync(List<IDialogItem> dialogItems, string title, string message = null, bool isCloseVisible = true, bool isPopClosedAfterAction = true,
        bool cancelable = true, bool hideCloseIcon = false, bool showCloseButton = true, bool isCancelable = true, bool dismissOnPopupBackgroundTap = true,
        bool dismissOnPlatformBack = true, bool addOverlay = true, bool addHaptic = false, bool fullyScreenWide = false, bool addTopOffset = false,
        bool shouldCenterTitle = false, bool alertButtonsAsVertical = false);

    bool IsPopupVisible { get; }
}
