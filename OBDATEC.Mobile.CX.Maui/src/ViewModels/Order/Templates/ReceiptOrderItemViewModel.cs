/*
 * Observable receipt line whose price is held as display text, not a number.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class ReceiptOrderItemViewModel : BaseItemViewModel
{
    public ReceiptOrderItemViewModel() { }

    [ObservableProperty]
    private string text;

    [ObservableProperty]
    private string price;
}
