/*
 * Exposes a bindable unit address for the home banner and a tap command that only writes a line to
 * the console.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home;

using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

public partial class HomeBannerViewModel : BaseViewModel
{
    [ObservableProperty]
    private string? unitAddress;
    
    [RelayCommand]
    private async Task HomeBannerTappedAsync()
    {
        System.Console.WriteLine("Home Banner Tapped");
    }
}
