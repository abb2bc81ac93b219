/*
 * Popup view model shown after a visit is added. It displays the signed-in user's email. Each
 * command closes the popup first, then either goes back two pages or opens account history.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

public partial class AddedVisitViewModel : BaseViewModel, IModalPopupParam<object, bool>
{
    #region Commands

    [RelayCommand]
    public async Task CloseAsync()
    {
        await Navigation.PopModalPopupAsync(true);
        // The relative route "../.." goes back two levels once the popup is gone.
        await Navigation.NavigateToAsync("../..");
    }
    
    [RelayCommand]
    public async Task AccountHistoryAsync()
    {
        await Navigation.PopModalPopupAsync(true);
        await Navigation.NavigateToAsync(nameof(AccountHistoryViewModel));
    }

    #endregion

    [ObservableProperty]
    private string contactEmail;
    
    public AddedVisitViewModel()
    {
        // The email is read once, at construction, from the current user.
        ContactEmail = SecurityContext.User.Email;
    }

    public Task<bool> GetResultAsync(object input)
    {
        return null;
    }
}
