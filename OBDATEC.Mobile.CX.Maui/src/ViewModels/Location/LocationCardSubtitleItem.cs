/*
 * A bindable subtitle line for a location card, holding its text and whether tapping it does
 * anything.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;

public partial class LocationCardSubtitleItem : BaseItemViewModel
{
    [ObservableProperty]
    private string text;

    [ObservableProperty]
    private bool isTappable;
}
