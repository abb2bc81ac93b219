/*
 * Sample view model that exposes one observable checked flag and a tap command for a custom
 * checkbox; the command has an empty body, so checking the box changes only the bound flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.SampleViewModels;

public partial class CustomCheckBoxSampleViewModel : BaseViewModel
{
    [ObservableProperty]
    private bool isCheckBoxChecked;

    public CustomCheckBoxSampleViewModel()
    {
    }

    /// <summary>
    /// The generated command takes the checked state as its parameter but does nothing with it.
    /// </summary>
    [RelayCommand]
    private void SampleCheckBoxTap(bool isChecked)
    {
    }
}
