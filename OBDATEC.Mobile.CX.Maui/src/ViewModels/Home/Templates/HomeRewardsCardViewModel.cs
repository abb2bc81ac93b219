/*
 * Holds rewards-card state for the home screen: user name, points and signed-in flag, as
 * CommunityToolkit-generated observable properties that raise change notifications. Its four
 * RelayCommand methods become bindable commands, each writing a fixed line to the console.
 */
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Home.Templates;

public partial class HomeRewardsCardViewModel : BaseViewModel
{
    [ObservableProperty]
    string userName;

    [ObservableProperty]
    string userPoints;

    [ObservableProperty]
    bool isUserSignedIn;

    /// <summary>
    /// The source generator exposes this method as ViewBenefitsTappedCommand, dropping the Async
    /// suffix.
    /// </summary>
    [RelayCommand]
    async Task ViewBenefitsTappedAsync()
    {
        Console.WriteLine("View Benefits Text Tapped");
    }

    [RelayCommand]
    async Task ViewOffersRewardsButtonTappedAsync()
    {
        Console.WriteLine("View Offers Rewards Button Tapped");
    }

    [RelayCommand]
    async Task SignUpButtonTappedAsync()
    {
        Console.WriteLine("SignUp Button Tapped");
    }

    [RelayCommand]
    async Task LogInButtonTappedAsync()
    {
        Console.WriteLine("LogIn Button Tapped");
    }

}
