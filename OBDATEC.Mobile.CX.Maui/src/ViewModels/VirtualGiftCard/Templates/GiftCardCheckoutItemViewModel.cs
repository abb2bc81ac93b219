/*
 * Describes one row of the gift card checkout screen, with ItemType telling which part of the
 * order the row's link edits.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;

public partial class GiftCardCheckoutItemViewModel : BaseItemViewModel
{
    #region Observable Properties

    public GiftCardConfirmPayEditType ItemType { get; set; }

    [ObservableProperty]
    string label;

    [ObservableProperty]
    string icon;

    [ObservableProperty]
    string title;

    [ObservableProperty]
    string description;

    [ObservableProperty]
    string message;

    /// <summary>
    /// By default a row shows an orange "Edit" link with a bottom line.
    /// </summary>
    [ObservableProperty]
    string linkLabel = "Edit";

    [ObservableProperty]
    bool isOrange = true;
    
    [ObservableProperty]
    bool isBottomLineVisible = true;
    #endregion
}
