/*
 * Popup view model shown when a visit was already added. It shows a message ending with tomorrow's
 * date. Both commands close the popup first, then either go back two pages or open the FAQ page by
 * its route string.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.AddVisit;

public partial class AlreadyAddedVisitViewModel : BaseViewModel, IModalPopupParam<object, bool>
{
    [ObservableProperty]
    private string onlyOneVisitText;
    
    public AlreadyAddedVisitViewModel()
    {
        // Built once at construction: tomorrow's date is formatted as two-digit month/day/year and
        // appended to the resource text. Setting the field directly raises no change notification,
        // which is fine before any binding.
        onlyOneVisitText = AppStrings.AddVisitOnly1VisitText + DateTime.Now.AddDays(1).ToString("MM/dd/yy");
    }
    
    #region Commands

    [RelayCommand]
    public async Task CloseAsync()
    {
        await Navigation.PopModalPopupAsync(true);
        await Navigation.NavigateToAsync("../..");
    }
    
    [RelayCommand]
    public async Task ContactCustomerCareAsync()
    {
        await Navigation.PopModalPopupAsync(true);
        // The route is a string literal, so renaming the target view model does not update it.
        await Navigation.NavigateToAsync("FaqsViewModel");
    }

    #endregion
    
    public Task<bool> GetResultAsync(object input)
    {
        return null;
    }
}
