/*
 * Sample view model holding one observable toggle flag for a custom switch, with a toggle command
 * whose body is empty.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;

public partial class CustomSwitchSampleViewModel : BaseViewModel
{
    [ObservableProperty]
    private bool isSwitchToggled;

    public CustomSwitchSampleViewModel()
    {
    }

    [RelayCommand]
    private void SwitchToggled()
    {
    }
}
