/*
 * Backs a contact screen where two commands start phone calls to numbers taken from AppStrings and
 * a third opens the online topic-selection page.
 */
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

public partial class CorporateContactViewModel : BaseViewModel
{
    [RelayCommand]
    private async Task CustomerCareNumberAsync()
    {
        Launcher.Call(AppStrings.CallUsNumberTitle);
    }

    [RelayCommand]
    private async Task HomeOfficeNumberAsync()
    {
        Launcher.Call(AppStrings.HomeOfficeNumberTitle);
    }

    [RelayCommand]
    private async Task ContactUsOnlineAsync()
    {
        // Navigation is keyed by view model name, so the route here is the string
        // SelectYourTopicViewModel.
        await Navigation.NavigateToAsync(nameof(SelectYourTopicViewModel));
    }


    public override Task InitializeAsync()
    {
        return base.InitializeAsync();
    }
}
