/*
 * Wraps one pickup option for a selectable list, built from a PickupTypeItem (icon and text only,
 * PickupType left null) or from a PickupTypeViewModel whose values it copies.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class PickupMethodItemViewModel : BaseViewModel
{
    public PickupMethodItemViewModel(PickupTypeItem pickupTypeItem)
    {
        IconImage = pickupTypeItem.IconImage;
        Text = pickupTypeItem.Text;
    }

    public PickupMethodItemViewModel(PickupTypeViewModel pickupTypeViewModel)
    {
        PickupType = pickupTypeViewModel;
        Text = PickupType?.Text;
        // Text is set first so that the DetailText change handler appends to it: Text "Store" with
        // detail "10 min" becomes "Store - 10 min". A null detail equals the unset field, so the
        // handler does not run.
        DetailText = PickupType?.DetailText;
        IconImage = PickupType?.IconImage;
    }

    public PickupTypeViewModel PickupType { get; private set; }

    [ObservableProperty]
    private bool selected;

    [ObservableProperty]
    private bool enabled;

    [ObservableProperty]
    private string detailText;

    [ObservableProperty]
    private string iconImage;

    [ObservableProperty]
    private string text;

    partial void OnDetailTextChanged(string value)
    {
        // Each later change appends another suffix to the current Text.
        Text += $" - {value}";
    }
}
