/*
 * View model for the screen shown after a virtual gift card is sent: it thanks the sender and
 * offers links to customer care or to sending another card. ApplyQueryAttributes must run before
 * InitializeAsync, because it stores the cart service that LoadData reads directly.
 * InitializeAsync then logs the analytics event, fills the observable label fields from the cart,
 * and turns off both back-navigation flags. Tapped list items and the two commands lead either to
 * the FAQ page or to the send-gift-card flow.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard.Templates;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.VirtualGiftCard;

public partial class GiftCardContactUsViewModel : BaseViewModel
{
    /// <summary>
    /// Set only in ApplyQueryAttributes and read only by InitializeAsync through LoadData.
    /// </summary>
    private IGiftShoppingCartService giftShoppingCart;

    public GiftCardContactUsViewModel()
    {

    }

    [ObservableProperty]
    private decimal amount;

    [ObservableProperty]
    private string sendToName;

    [ObservableProperty]
    private string sendToEmail;

    [ObservableProperty]
    private string sendFromEmail;

    [ObservableProperty]
    private string onString;

    [ObservableProperty]
    private string scheduleDateTime;

    [ObservableProperty]
    private string preLabelText;

    [ObservableProperty]
    private string postLabelText;

    /// <summary>
    /// Filled once per instance from the fixed two-item list, whatever the cart holds.
    /// </summary>
    public RangeObservableCollection<GiftCardContactUsItemViewModel> GiftCardContactUsItemViewModels { get; } = new(GetGiftCardContactUsItemViewModel());

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        FirebaseAnalytics.ContactUs(AnalyticsScreen.ContactUs);
        LoadData(giftShoppingCart);

        Navigation.CanGoBack = false;
        Navigation.CanGoBackToRoot = false;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The cart is found under the GiftShoppingCartService class name and kept only if it
        // implements IGiftShoppingCartService. The query is cleared only in that case, so other
        // queries are left as they are.
        if (query != null && query.TryGetValue(nameof(GiftShoppingCartService), out var servie)
           && servie is IGiftShoppingCartService giftShoppingCartService)
        {
            if (giftShoppingCartService != null)
            {
                giftShoppingCart = giftShoppingCartService;
            }

            query?.Clear();
        }
    }

    private void LoadData(IGiftShoppingCartService virtualGiftCardData)
    {
        PreLabelText = "Thank you for sending a ";
        PostLabelText = " gift card to ";

        // A null total shows as 0.
        Amount = virtualGiftCardData.Total.GetValueOrDefault();
        SendToName = virtualGiftCardData.RecipientName;
        SendToEmail = virtualGiftCardData.RecipientEmail;
        SendFromEmail = virtualGiftCardData.YourEmail;

        // Only scheduled sends set OnString and ScheduleDateTime, so unscheduled sends show no
        // date text. A null time zone adds nothing after the time, because interpolating null
        // yields an empty string.
        if (virtualGiftCardData.IsSchedule.GetValueOrDefault())
        {
            OnString = " on ";
            var scheduleADate = virtualGiftCardData.ScheduleDate.GetValueOrDefault().GetDateWithHours(virtualGiftCardData.ScheduleHour.GetValueOrDefault());
            ScheduleDateTime = $"{scheduleADate.GetFormatedDate()} at {scheduleADate.GetFormatedTime()} {virtualGiftCardData.ScheduleTimeZone?.Abbreviation}";
        }
    }

    [RelayCommand]
    private async Task ItemTappedAsync(GiftCardContactUsItemViewModel giftCardContactUsItemViewModel)
    {
        // The busy flag is cleared after the switch even when ItemType matches no case.
        await SetIsBusyAsync(true);

        switch (giftCardContactUsItemViewModel.ItemType)
        {
            case GiftCardContactUsItemType.ContactCustomerCare:
                await Navigation.NavigateToAsync(nameof(FaqsViewModel));
                break;
            case GiftCardContactUsItemType.SendAGiftCard:
                // This route has four ".." segments, so it moves up four levels rather than
                // pushing a page, and it passes a new SendGiftCardContext.
                await Navigation.NavigateToAsync("../../../../", new SendGiftCardContext());
                break;
        }

        await SetIsBusyAsync(false);

    }
    /// <summary>
    /// Goes to the same FAQ page as the ContactCustomerCare item, but without setting the busy
    /// flag.
    /// </summary>
    [RelayCommand]
    private async Task ContactCustomerCareAsync()
    {
        await Navigation.NavigateToAsync(nameof(FaqsViewModel));
    }

    [RelayCommand]
    private async Task SendAnotherGiftCardAsync()
    {
        // Pushes the send page by view model name, whereas the tapped item moves back up the
        // route.
        await Navigation.NavigateToAsync(nameof(SendGiftCardViewModel));
    }

    /// <summary>
    /// Each ItemType here must match a case in ItemTappedAsync, or tapping that item does nothing.
    /// </summary>
    private static IEnumerable<GiftCardContactUsItemViewModel> GetGiftCardContactUsItemViewModel() => new List<GiftCardContactUsItemViewModel>
    {
        new () {
            IconImage = "ic_heart_unfilled_dark",
            Title = AppStrings.ContactCustomerCareTitle,
            ItemType = GiftCardContactUsItemType.ContactCustomerCare,
            SeparatorHeight = "1"
        },
        new () {
            IconImage = "ic_giftcard_dark",
            Title = AppStrings.SendGiftCard,
            ItemType = GiftCardContactUsItemType.SendAGiftCard,
            SeparatorHeight = "1"
        }
    };
}
