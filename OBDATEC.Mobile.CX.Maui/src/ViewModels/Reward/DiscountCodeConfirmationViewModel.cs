/*
 * Confirmation screen shown after a discount code is redeemed. It reads the reward's points cost
 * and summary from the navigation query and blocks back navigation. On first initialization it
 * waits briefly, then shows a one-button success dialog. Commands either pop back to the rewards
 * list or switch to the More tab and open customer care topics.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.More.ContactCustomerCare;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public partial class DiscountCodeConfirmationViewModel : BaseViewModel
{
    [ObservableProperty]
    private string redeemedDiscountCodePointsCost;

    [ObservableProperty]
    private string redeemedDiscountCodeSummary;

    public string UserEmail => SecurityContext?.User?.Email;

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // Both are turned off, so the user can leave only through this screen's commands.
        Navigation.CanGoBack = false;
        Navigation.CanGoBackToRoot = false;

        await Task.Delay(250);

        await DisplayConfirmationDialogAsync();

        IsInitialized = true;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // If the query is null or lacks the key, both strings stay unset; a value of another type
        // makes the cast throw.
        if (query != null && query.TryGetValue("ExclusiveRewardItem", out var value))
        {
            var reward = (ExclusiveRewardItem)value;
            RedeemedDiscountCodePointsCost = reward.Points.ToString();
            RedeemedDiscountCodeSummary = reward.SummaryDescription;
        }
    }

    /// <summary>
    /// Handles the contact customer care footer tapped action.
    /// </summary>
    [RelayCommand]
    private async Task ContactCustomerCareFooterTappedAsync()
    {
        // The continuation runs only if the tab switch completes successfully, and the topic page
        // is pushed on the main thread. Awaiting ContinueWith's result finishes once the async
        // lambda has started, not once the second navigation is done.
        await Navigation.NavigateToAsync($"///{NavigationTabs.More}")
            .ContinueWith(async antecedent =>
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    await Navigation.NavigateToAsync(nameof(SelectYourTopicViewModel));
                    return;
                });
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
    }

    [RelayCommand]
    private async Task ViewAllRewardsButtonTappedAsync()
    {
        await Navigation.PopAsync(null, true);
    }

    private async Task DisplayConfirmationDialogAsync()
    {
        // InitializeAsync sets IsInitialized only after this call, so the dialog shows on the
        // first initialization and is skipped on later ones.
        if (IsInitialized)
        {
            return;
        }

        var actions = new List<IDialogItem>
        {
            new DialogButtonItem
            {
                IsAutoDismiss = true,
                ButtonStyle = ButtonStyle.Primary,
                Title = AppStrings.OkGotIt
            }
        };
        await Dialog.ShowAlertAsync(actions,
            AppStrings.ExclusiveRetailDiscountCodeSuccessOverlayMsg,
            string.Empty, true, true);
    }
}
