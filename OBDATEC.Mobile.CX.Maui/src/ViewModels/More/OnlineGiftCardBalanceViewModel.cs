/*
 * Shows one online gift card's balance, QR code and filtered transaction history, and lets the
 * user move its balance into their account. Navigation supplies a VirtualGiftCardBalanceData
 * through ApplyQueryAttributes before InitializeAsync runs, because the first balance lookup uses
 * its CardGuid. LoadGiftCardDataAsync and PopulateOnScreenFieldsFromDto copy the inquiry response
 * into the bound properties and the history collection. The transfer command checks the balance,
 * asks for confirmation, requires sign-in, and then sends a request carrying a fraud collector
 * session id before navigating to payment settings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

public partial class OnlineGiftCardBalanceViewModel : BaseViewModel
{
    private readonly IVirtualGiftCardService virtualGiftCardService;
    private readonly IZalvefenFraudDataCollector fraudDataCollector;
    /// <summary>
    /// Last balance inquiry response. The confirmation title, the transfer call and the analytics
    /// event all read from it, and a refresh falls back to it when the service returns null.
    /// </summary>
    private BalanceInquiryResponse giftCardBalanceInquiryData;
    private List<TransactionType> displayableTransactionTypes;
    private VirtualGiftCardBalanceData giftCardNavigationData;

    /// <summary>
    /// Gets a value indicating whether a balance is available (or not)
    /// </summary>
    public bool HasBalance
    {
        // Worked out from GiftCardBalance on every read, so a zero or negative balance counts as
        // no balance.
        get => GiftCardBalance > 0;
    }

    [ObservableProperty]
    decimal giftCardBalance;

    [ObservableProperty]
    decimal myAccountBalance;

    [ObservableProperty]
    string giftCardNumber;

    [ObservableProperty]
    string securityCode;

    [ObservableProperty]
    string giftCardQrCodeImageUrl;

    [ObservableProperty]
    bool isRefreshing;

    [ObservableProperty]
    bool willDeeplinkIntoTransfer;

    public RangeObservableCollection<OnlineGiftCardTransactionItemViewModel> OnlineGiftCardTransactionItemViewModels
    {
        get => onlineGiftCardTransactionItemViewModels;
    }

    private bool isFirstTimePageLoad = true;
    private RangeObservableCollection<OnlineGiftCardTransactionItemViewModel> onlineGiftCardTransactionItemViewModels = new();

    public OnlineGiftCardBalanceViewModel(IVirtualGiftCardService virtualGiftCardService, IZalvefenFraudDataCollector fraudDataCollector)
    {
        this.virtualGiftCardService = virtualGiftCardService;
        this.fraudDataCollector = fraudDataCollector;

        // Only these four transaction types reach the history list. AddGiftCardTransactions drops
        // every other type.
        displayableTransactionTypes = new List<TransactionType> { TransactionType.Redemption, TransactionType.VoidReimbursement, TransactionType.Refund, TransactionType.LoadAdjustment };
    }

    [RelayCommand]
    private async Task TransferFundsAsync()
    {
        try
        {
            // An empty card stops here with an alert, before any confirmation, sign-in or network
            // call.
            if (!HasBalance)
            {
                await ShowLowGiftCardBalancePopupAsync();
                return;
            }

            if (await GetTransferConfirmationAsync())
                await DoBalanceTransferAsync();
        }
        catch (Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }

    [RelayCommand]
    private async Task PullToRefresh()
    {
        // The finally block clears the refresh spinner even if loading throws.
        IsRefreshing = true;
        try
        {
            await LoadGiftCardDataAsync();
        }
        finally
        {
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private async Task ContactCustomerCareAsync()
    {
        await Navigation.NavigateToAsync("../FaqsViewModel");
    }

    public async override Task InitializeAsync()
    {
        // Card data loads before the base initialization, using the navigation data set earlier by
        // ApplyQueryAttributes.
        await LoadGiftCardDataAsync();
        await base.InitializeAsync();
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query != null && query.Count > 0 && query != null
            && query.TryGetValue("VirtualGiftCardBalanceData", out var giftCardBalanceData))
        {
            // A null value also fails this type test, so a missing or wrongly typed entry throws
            // instead of loading.
            if (!(giftCardBalanceData is VirtualGiftCardBalanceData))
                throw new ArgumentException($"must provide gift card data", "navigationData");

            giftCardNavigationData = (VirtualGiftCardBalanceData)giftCardBalanceData;
            // Copied from the navigation data so the view can decide whether to open straight into
            // the transfer flow.
            WillDeeplinkIntoTransfer = giftCardNavigationData.IsTransfer;

            // Cleared after reading, so the base implementation receives an empty dictionary and
            // the entry is not processed again.
            query.Clear();
        }

        base.ApplyQueryAttributes(query);
    }

    private async Task ShowLowGiftCardBalancePopupAsync()
    {
        var alertItems = new List<IDialogItem>()
        {
            new DialogButtonItem()
            {
                Title = AppStrings.OkGotIt
            }
        };

        await Dialog.ShowAlertAsync(alertItems, "Insufficient Funds", "This gift card has a $0.00 balance. Please try a different gift card.", fullyScreenWide: true, addTopOffset: true);
    }

    private async Task<bool> GetTransferConfirmationAsync()
    {
        var alertItems = new List<IDialogItem>()
        {
            new DialogButtonItem()
            {
                Title = AppStrings.GiftCardTransferAlertCTA,
                ButtonStyle = ButtonStyle.Primary
            },
            new DialogButtonItem()
            {
                Title = AppStrings.CancelButton,
                ButtonStyle = ButtonStyle.Secondary
            }
        };

        // The title uses the balance from the stored inquiry response, which matches
        // GiftCardBalance after PopulateOnScreenFieldsFromDto has run.
        var dialogTitle = string.Format(AppStrings.GiftCardTransferAlertTitle, giftCardBalanceInquiryData.Balance);
        var option = await Dialog.ShowAlertAsync(alertItems, dialogTitle, addTopOffset: true);
        // Closing the dialog without a choice returns null, which counts as cancel, the same as
        // the secondary button.
        return option?.IsPrimary ?? false;
    }

    private async Task LoadGiftCardDataAsync()
    {
        try
        {
            // While this flag is set, the card is looked up by the CardGuid from navigation.
            // Otherwise it is refreshed by the Id of the last response.
            if (isFirstTimePageLoad)
            {
                giftCardBalanceInquiryData = await virtualGiftCardService.CheckBalanceAsync(giftCardNavigationData.CardGuid);
                PopulateOnScreenFieldsFromDto();
                return;
            }

            if (giftCardBalanceInquiryData != null)
            {
                var refreshedCardBalance = await virtualGiftCardService.CheckBalanceAsync(giftCardBalanceInquiryData.Id);
                // A null refresh keeps the previous data, so the screen is redrawn from it rather
                // than cleared.
                giftCardBalanceInquiryData = refreshedCardBalance ?? giftCardBalanceInquiryData;
                PopulateOnScreenFieldsFromDto();
            }
        }
        catch (Exception e)
        {
            // Load failures are reported here and not rethrown, so callers such as PullToRefresh
            // carry on normally.
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
    }


    private void PopulateOnScreenFieldsFromDto()
    {
        if (giftCardBalanceInquiryData == null)
            return;

        GiftCardBalance = giftCardBalanceInquiryData.Balance;
        // The relative QR path is resolved against the configured image base. Under standard Uri
        // rules, an absolute QrCodeImageUrl replaces the base entirely.
        GiftCardQrCodeImageUrl = new Uri(new Uri(AppSettings.ImageBaseUrl), giftCardBalanceInquiryData.QrCodeImageUrl).AbsoluteUri;
        AddGiftCardTransactions(giftCardBalanceInquiryData.Transactions);
    }

    private void AddGiftCardTransactions(IEnumerable<TransactionItem> transactions)
    {
        if (transactions == null)
            return;

        var needToAdd = new List<OnlineGiftCardTransactionItemViewModel>();

        foreach (var item in transactions)
        {
            // Duplicates are checked only against rows already accepted, so the first displayable
            // item with a given TransactionId wins. For example, two Redemption items with
            // TransactionId 7 give a single row. An earlier hidden-type item with that id does not
            // block a later Redemption.
            var duplicateFound = needToAdd.Any(x => x.Dto.TransactionId == item.TransactionId);
            if (displayableTransactionTypes.Contains(item.Type) && !duplicateFound)
                needToAdd.Add(new OnlineGiftCardTransactionItemViewModel(item));
        }

        // The previous history is cleared, then the new items are added in one batch with a
        // single change notification.
        onlineGiftCardTransactionItemViewModels.Clear();
        onlineGiftCardTransactionItemViewModels.AddRange(needToAdd);
    }

    private async Task DoBalanceTransferAsync()
    {
        try
        {
            // An anonymous user is sent to sign-in with this view model's name and the navigation
            // data, and nothing is transferred.
            if (!IsAuthenticated)
            {
                await SignInRequiredAsync(nameof(OnlineGiftCardBalanceViewModel), giftCardNavigationData);
                return;
            }

            await SetIsBusyAsync(true);

            // The fraud data payload is built before the transfer call, so its session id goes out
            // with the request.
            var payload = await BuildTransferRequestPayload();
            await virtualGiftCardService.TransferAmountAsync(giftCardBalanceInquiryData.Id, payload);

            // Records the balance from the last inquiry, taken before the transfer is made.
            FirebaseAnalytics.VirtualGiftCardTransfer(giftCardBalanceInquiryData.Balance);

            // Reached only after TransferAmountAsync returns without throwing.
            await Navigation.NavigateToAsync("PaymentSettingsViewModel");

            return;
        }
        catch (Exception ex)
        {
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(false);
        }

        return;
    }

    async Task<TransferBalanceRequest> BuildTransferRequestPayload()
    {
        // A fresh GUID is offered as the candidate session id. The collector may return a
        // different id, and that returned id is used both for collection and in the request, so
        // the two match.
        var sessionId = Guid.NewGuid().ToString();
        sessionId = fraudDataCollector.GetSessionId(sessionId);

        await fraudDataCollector.CollectAsync(sessionId);

        return new TransferBalanceRequest
        {
            FraudDataCollectorSessionId = sessionId
        };
    }

    private static List<OnlineGiftCardTransactionItemViewModel> MockOnlineGiftCardTransactions()
    {
        // Each row is built with a null DTO, which leaves its strings for the initializer to set.
        return new List<OnlineGiftCardTransactionItemViewModel>
        {
            new(null)
            {
                OrderNumber = "Order# 12345678",
                OrderDateTime = $"07/222022 at 8:53 PM",
                OrderTotal = "$12.34",
            },
            new(null)
            {
                OrderNumber = "Order# 12345678",
                OrderDateTime = $"07/222022 at 8:53 PM",
                OrderTotal = "$10.48",
            }
        };
    }
}
