/*
 * One line of an order total, with a description, a decimal amount, a line type and a colour.
 * TapItemCommand is generated from TapItemAsync and passes the item to TapItemCallbackAsync.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class TotalItemViewModel : BaseItemViewModel
{
    [ObservableProperty]
    private string description;

    [ObservableProperty]
    private decimal amount;

    [ObservableProperty]
    private OrderLineItemType itemType;

    [ObservableProperty]
    private string hexColor;

    public Func<TotalItemViewModel, Task> TapItemCallbackAsync { get; set; }

    [RelayCommand]
    private async Task TapItemAsync()
    {
        if (TapItemCallbackAsync is null)
            return;

        // Taps on any line that is not Custom are ignored, so only Custom lines reach the
        // callback.
        if (ItemType != OrderLineItemType.Custom)
            return;

        await TapItemCallbackAsync?.Invoke(this);
    }
}
