/*
 * Holds the bindable state of one checkout row, with defaults of an "Edit" link label, orange
 * styling, a visible bottom line and delivery off; ItemType is a plain property, so changing it
 * raises no notice.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class CheckoutItemViewModel : BaseViewModel
{
    [ObservableProperty]
    private string label;

    [ObservableProperty]
    private string icon;

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string description;

    [ObservableProperty]
    private string linkLabel = "Edit";

    [ObservableProperty]
    private bool isOrange = true;

    [ObservableProperty]
    private bool isDelivery = false;

    [ObservableProperty]
    private string deliveryInstructions;

    [ObservableProperty]
    private bool isBottomLineVisible = true;

    public CheckoutItemEnum ItemType { get; set; }
}
