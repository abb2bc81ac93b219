/*
 * Modal popup view model whose only action is a close command that pops the popup, passing true.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.Benefits;

public partial class BenefitsViewModel : BaseViewModel
{
    [RelayCommand]
    public async Task CloseAsync()
    {
        await Navigation.PopModalPopupAsync(true);
    }
}
