/*
 * Shows a notice after account deletion with the email passed to GetResultAsync; closing it logs
 * the user out and returns to the home route.
 */
using OBDATEC.Mobile.CX.Maui.Services.Account;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.More;

public partial class UserAccountDeletedViewModel : BaseViewModel, IModalPopupParam<string, string>
{
    private readonly IAccountService accountService;
    [ObservableProperty]
    string accountEmail;

    public UserAccountDeletedViewModel(IAccountService accountService)
    {
        this.accountService = accountService;
    }

    [RelayCommand]
    public async Task CloseAsync()
    {
        // The popup is dismissed before logout, and navigation to Home waits until logout
        // finishes.
        await Navigation.PopModalPopupAsync(true);
        await accountService.LogoutAsync();
        await Navigation.NavigateToAsync("//Home");
    }

    [RelayCommand]
    public async Task PrivacyPolicyAsync()
    {
        await Launcher.OpenUriAsync("https://brand.example/home/privacypolicy");
    }

    public Task<string> GetResultAsync(string accountEmail)
    {
        AccountEmail = accountEmail;
        // Completes at once with the same email, so the caller does not wait for the popup to
        // close.
        return Task.FromResult(accountEmail);
    }
}
