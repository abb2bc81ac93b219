/*
 * Shows the terms of one offer in a modal popup. The offer arrives in one of two ways: through
 * GetResultAsync from the modal popup interface, or through a navigation query keyed by the
 * OfferItemViewModel type name. Both buttons close the popup the same way.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public partial class OfferTermsPopupViewModel : BaseViewModel, IModalPopupParam<OfferItemViewModel, bool>
{
    [ObservableProperty]
    private OfferItemViewModel offerItem;

    private async Task CloseAsync()
    {
        // The popup is popped with true as its result, whichever button was tapped.
        await Navigation.PopModalPopupAsync(true);
    }

    [RelayCommand]
    private async Task CloseButtonTappedAsync()
    {
        await CloseAsync();
    }

    [RelayCommand]
    private async Task OkGotItButtonTappedAsync()
    {
        await CloseAsync();
    }


    public Task<bool> GetResultAsync(OfferItemViewModel offerItem)
    {
        OfferItem = offerItem;
        // This stores the offer and returns a completed true at once, without waiting for the
        // popup to close.
        return Task.FromResult(true);
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        // If the key is missing, OfferItem keeps its previous value. If the key holds a value of
        // another type, the cast throws.
        if (query.TryGetValue(nameof(OfferItemViewModel), out var offerItem))
        {
            OfferItem = (OfferItemViewModel)offerItem;
        }
    }
}
