/*
 * Holds one selectable load-funds amount; the toolkit generates Amount and IsSelected properties
 * that raise change notifications when set.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn.Template;

public partial class DefaultLoadFundsOptionItem : ObservableObject
{
    [ObservableProperty] private string amount;
    
    [ObservableProperty] private bool isSelected;
}
