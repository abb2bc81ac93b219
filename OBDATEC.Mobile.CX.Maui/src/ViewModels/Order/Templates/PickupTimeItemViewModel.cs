/*
 * Holds the observable display state for one pickup time choice: its icon, text, detail text, an
 * ASAP flag and its time range. Callers fill all of these after the parameterless constructor.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

public partial class PickupTimeItemViewModel : BaseViewModel
{
    public PickupTimeItemViewModel() { }

    [ObservableProperty]
    private string iconImage;

    [ObservableProperty]
    private string text;

    [ObservableProperty]
    private string detailText;

    [ObservableProperty]
    private bool isASAP;

    [ObservableProperty]
    private PickupTimeRangeViewModel pickupTime;
}
