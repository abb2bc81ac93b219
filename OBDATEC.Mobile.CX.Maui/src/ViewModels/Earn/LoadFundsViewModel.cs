/*
 * Drives a screen that loads money onto the user's gift card: the user picks an amount from preset
 * buttons or a picker of other amounts, picks a saved or device payment method, confirms, and is
 * charged through device payment, PayPal or a card. Data comes through cacheStateService, which is
 * given LoadDataAsync as its loader. InitializeAsync awaits a cache pass and then starts a remote
 * pass that is not awaited. Payment methods are built only on the non-cache pass; the balance is
 * loaded on both. userGiftCard and GiftCardBalance are shared by the loaders and LoadFundsAsync,
 * and IsLoadFundsButtonDisabled is recomputed after loading, on initialize and on selection.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Messages;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Earn.Template;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;
using static OBDATEC.Mobile.CX.Maui.Extensions.PaymentExtensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Cache;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Earn;
public partial class LoadFundsViewModel : BaseViewModel
{
    /// <summary>
    /// Label of the preset that opens the amount picker instead of setting an amount, so it is
    /// never stored in SelectedReloadAmount by the preset buttons.
    /// </summary>
    const string OTHER_DEFAULT_AMOUNT_STRING = "Other";

    readonly IPaymentService paymentService;
    readonly IPaymentMethodService paymentMethodService;
    readonly IDevicePaymentService devicePaymentService;
    readonly IMessengerProvider messengerProvider;
    readonly IPayPalPaymentProviderServiceManager payPalPaymentProviderService;
    readonly ICacheStateService cacheStateService;

    readonly IDeviceInfoProvider deviceInfoProvider;

    /// <summary>
    /// Last gift card returned by the cache, a remote load or a successful load; its balance limits
    /// OtherLoadAmounts, and it stays null until one of these returns a card.
    /// </summary>
    GiftCard? userGiftCard;
    /// <summary>
    /// Time of day captured at the end of loading in InitializeAsync and passed to every load call.
    /// </summary>
    TimeSpan screenLoadedTimeStamp;

    [ObservableProperty]
    List<string> otherLoadAmounts;

    [ObservableProperty]
    List<DefaultLoadFundsOptionItem> defaultLoadAmounts;

    [ObservableProperty]
    decimal giftCardBalance;

    [ObservableProperty]
    string selectedReloadAmount;
    /// <summary>
    /// Keeps only the digit characters, then parses them, so "$25" gives 25 and "$1,000" gives
    /// 1000; a decimal point is dropped too, and a string with no digits would make decimal.Parse
    /// throw.
    /// </summary>
    decimal? SelectedReloadAmountNumber => !string.IsNullOrEmpty(SelectedReloadAmount)
                                                ? decimal.Parse(new string(SelectedReloadAmount.Where(char.IsDigit).ToArray()))
                                                : null;

    [ObservableProperty]
    ObservableCollection<PaymentMethodViewModel> availablePaymentMethods;

    [ObservableProperty]
    bool isLoadFundsButtonDisabled;

    public LoadFundsViewModel(
        IPaymentService paymentService,
        IDevicePaymentService devicePaymentService,
        IMessengerProvider messengerProvider,
        IPayPalPaymentProviderServiceManager payPalPaymentProviderService,
        IPaymentMethodService paymentMethodService,
        ICacheStateService cacheStateService,
        IDeviceInfoProvider deviceInfoProvider)
    {
        this.paymentService = paymentService;
        this.devicePaymentService = devicePaymentService;
        this.messengerProvider = messengerProvider;
        this.payPalPaymentProviderService = payPalPaymentProviderService;
        this.paymentMethodService = paymentMethodService;
        this.cacheStateService = cacheStateService;
        // Registers LoadDataAsync as the loader the cache service calls with a fromCache flag,
        // plus this view model's busy toggle; these must be set before InitializeAsync calls
        // LoadFromCacheAsync.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.CatchExceptions = false;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.deviceInfoProvider = deviceInfoProvider;

        GiftCardBalance = decimal.Zero;

        DefaultLoadAmounts = new()
        {
            new() { Amount = "$25", IsSelected = true },
            new() { Amount = "$50" },
            new() { Amount = "$75" },
            new() { Amount = "$100" },
            new() { Amount = OTHER_DEFAULT_AMOUNT_STRING }
        };

        // Preselects the $25 preset, so SelectedReloadAmountNumber starts at 25.
        SelectedReloadAmount = DefaultLoadAmounts.FirstOrDefault(x => x.IsSelected)?.Amount;
    }

    public override async Task InitializeAsync()
    {
        // Keeps the button disabled while loading, so no load can start before a payment method is
        // known.
        IsLoadFundsButtonDisabled = true;

        // When the cache is already loaded, the cached card is read first so the balance shows
        // before the cache pass runs.
        if (cacheStateService.CacheLoaded)
        {
            userGiftCard = await paymentService.GetGiftCardFromCacheAsync();
            GiftCardBalance = userGiftCard?.Balance ?? decimal.Zero;
        }

        await cacheStateService.LoadFromCacheAsync();
        // Not awaited, so payment methods and a fresher balance may arrive after the code below
        // has run.
        cacheStateService.LoadFromRemoteInBackground();

        if (userGiftCard is not null)
        {
            // Range(15, 220) yields 15 to 234; multiples of 5 are kept only while adding them
            // keeps the balance within MaxGiftCardBalance, so a balance 20 below the maximum
            // leaves only $15 and $20.
            OtherLoadAmounts = Enumerable.Range(15, 220)
                .Where(x => x % 5 == 0 && x + userGiftCard.Balance <= Constants.MaxGiftCardBalance)
                .Select(y => ((decimal)y).FormatAsCurrencyWithoutDecimals())
                .ToList();
        }

        screenLoadedTimeStamp = DateTime.Now.TimeOfDay;

        // Enabled only if a payment method was preselected; a null list leaves it disabled.
        IsLoadFundsButtonDisabled = AvailablePaymentMethods?.FirstOrDefault(x => x.IsSelected) is null;

        await base.InitializeAsync();
    }

    public override async Task DisappearAsync()
    {
        await base.DisappearAsync();
        cacheStateService?.Reset();
    }

    [RelayCommand]
    async Task SelectPaymentMethodAsync(PaymentMethodViewModel selectedPaymentMethodViewModel)
    {
        // The selection itself lives on the item; this only enables the button, and a null
        // argument leaves the state as it was.
        if (selectedPaymentMethodViewModel is not null)
        {
            IsLoadFundsButtonDisabled = false;
        }
    }

    [RelayCommand]
    void ReloadAmountButtonTapped(DefaultLoadFundsOptionItem item)
    {
        // Constant pattern, so this compares the string value; tapping the Other preset leaves
        // SelectedReloadAmount unchanged and asks the view to focus the picker.
        if (item.Amount is not OTHER_DEFAULT_AMOUNT_STRING)
        {
            SelectedReloadAmount = item.Amount;
        }
        else
        {
            messengerProvider.Send(new LoadFundsAmountPickerFocusMsg());
        }

        // Highlights the preset equal to the stored amount; after an Other tap the previous preset
        // stays highlighted until the picker changes.
        DefaultLoadAmounts.ForEach(x => x.IsSelected = x.Amount == SelectedReloadAmount);
    }

    [RelayCommand]
    void AmountPickerSelectionChanged(string amount)
    {
        SelectedReloadAmount = amount;
        // Even when the picked value equals a preset such as "$50", only the Other preset is
        // highlighted.
        DefaultLoadAmounts.ForEach(x => x.IsSelected = x.Amount == OTHER_DEFAULT_AMOUNT_STRING);
    }

    [RelayCommand]
    async Task AddPaymentMethodAsync()
    {
        // At or above the limit an alert is shown and no navigation happens; if
        // AvailablePaymentMethods is null the comparison is false and navigation proceeds.
        if (AvailablePaymentMethods?.ToList()?.GetLimitedPaymentTypeCount(devicePaymentService) >= Constants.NoOfPaymentMethodAllowed)
        {
            await Dialog.ShowAlertAsync([new DialogButtonItem() { Title = AppStrings.OkGotIt }], 
                         AppStrings.UnableToSavePaymentMethodHeading, AppStrings.UnableToSavePaymentMethodMessage);
            return;
        }

        var parameters = new PaymentMethodsContext
        {
            FlowType = PaymentMethodsFlowType.ManagePayment,
            AddEditType = AddPaymentMethodType.Add
        };
        await Navigation.NavigateToAsync("AddPaymentMethodViewModel", parameters: parameters, animated: true);
    }

    [RelayCommand]
    async Task LoadFundsAsync()
    {
        var selectedPaymentMethod = AvailablePaymentMethods.FirstOrDefault(x => x.IsSelected);
        // Nothing happens without a selected method or when the parsed amount is null or zero.
        if (selectedPaymentMethod is null || SelectedReloadAmountNumber.GetValueOrDefault() <= 0)
            return;

        try
        {
            GiftCard giftCard = null;
            var isAttemptingWithDevicePayment = false;

            switch (selectedPaymentMethod.Type)
            {
                // Device payments skip the confirmation dialog, and only this branch treats a null
                // result as a quiet stop.
                case PaymentMethodType.ApplePay:
                case PaymentMethodType.GooglePay:
                    isAttemptingWithDevicePayment = true;
                    await SetIsBusyAsync(true);
                    giftCard = await paymentMethodService.LoadGiftCardWithDevicePaymentAsync(SelectedReloadAmountNumber.GetValueOrDefault(), loadType: GiftCardLoadType.CashOnly, screenLoadedTimeStamp);
                    break;
                case PaymentMethodType.PayPalBraintree:
                    // Returning here happens before the busy state is set, so nothing needs
                    // clearing.
                    if (await ServeConfirmationDialogAsync(selectedPaymentMethod.Type, selectedPaymentMethod.Text) is false)
                        return;

                    await SetIsBusyAsync(true);

                    // The PayPal client metadata id is fetched just before the charge and passed
                    // with it.
                    var payPalClientMetadataId = await payPalPaymentProviderService.GetClientMetadataIdAsync(PaymentType.Custom);
                    giftCard = await paymentMethodService.LoadGiftCardWithPayPalAsync(
                                            SelectedReloadAmountNumber.GetValueOrDefault(),
                                            payPalClientMetadataId,
                                            PaymentType.Custom,
                                            GiftCardLoadType.CashOnly,
                                            screenLoadedTimeStamp
                                        );
                    break;
                default:
                    if (await ServeConfirmationDialogAsync(selectedPaymentMethod.Type, selectedPaymentMethod.Text) is false)
                        return;

                    await SetIsBusyAsync(true);
                    giftCard = await paymentMethodService.LoadGiftCardWithCardAsync(SelectedReloadAmountNumber.GetValueOrDefault(), selectedPaymentMethod.Id, loadType: GiftCardLoadType.CashOnly, screenLoadedTimeStamp);
                    break;
            }

            // A null card from a device payment ends the flow with busy cleared and no success
            // dialog.
            if (isAttemptingWithDevicePayment && giftCard is null)
            {
                await SetIsBusyAsync(false);
                return;
            }

            // The displayed balance is replaced by the balance of the card the load returned.
            userGiftCard = giftCard;
            GiftCardBalance = userGiftCard.Balance;

            await SetIsBusyAsync(false);
            await ShowSuccessDialogAsync();
        }
        catch (Exception excep)
        {
            // Busy is cleared before the handler runs, so the busy state does not stay on while
            // the error is shown.
            await SetIsBusyAsync(false);
            await ExceptionHandler.HandleExceptionAsync(excep, "LoadFundsView");
        }
    }

    async Task ShowSuccessDialogAsync()
    {
        var heading = AppStrings.YourAccountHasBeenLoaded;
        var buttons = new List<IDialogItem>() {
            new DialogButtonItem() { Value = true, ButtonStyle = ButtonStyle.Primary, Title = AppStrings.OkGotIt}};

        await Dialog.ShowAlertAsync(buttons, heading, string.Empty);
    }

    async Task<bool> ServeConfirmationDialogAsync(PaymentMethodType paymentType, string paymentMethodDisplayText)
    {
        // Device payment types are always treated as confirmed without showing a dialog.
        if (paymentType.IsDevicePaymentType())
            return true;

        // The header amount uses the same digit parse, so "$50" is shown as 50 formatted as
        // currency.
        var confirmationHeader = string.Format(AppStrings.GiftCardLoadXIntoYourAccount, SelectedReloadAmountNumber.GetValueOrDefault().FormatAsCurrencyWithoutDecimals());

        var confirmationMessage = paymentType.IsPayPalPaymentType() ?
                                        AppStrings.GiftCardLoadYourPayPalWillBeCharged :
                                        string.Format(AppStrings.GiftCardLoadYourCardWillBeCharged, paymentMethodDisplayText);

        var buttons = new List<IDialogItem>()
                                {
                                    new DialogButtonItem() { ButtonStyle = ButtonStyle.Primary, Title = AppStrings.LoadFunds },
                                    new DialogButtonItem() { ButtonStyle = ButtonStyle.Secondary, IsCancel = true, Title = AppStrings.CancelButton }
                                };

        var selectedItem = await Dialog.ShowAlertAsync(buttons, confirmationHeader, confirmationMessage);

        // True only when a button came back and it is not the cancel one; a null result or Cancel
        // gives false.
        return selectedItem?.IsCancel is false;
    }

    async Task LoadDataAsync(bool fromCache)
    {
        // The cache pass loads only the balance; payment methods are built on the other pass.
        if (!fromCache)
            await LoadUserPaymentMethodsAsync();

        await LoadUserGiftCardBalanceAsync(fromCache);
    }

    async Task LoadUserGiftCardBalanceAsync(bool fromCache)
    {
        try
        {
            userGiftCard = await paymentService.GetGiftCardBalanceRemoteAsync(fromCache);
            // A null card keeps the balance already shown.
            GiftCardBalance = userGiftCard?.Balance ?? GiftCardBalance;
        }
        catch (Exception e)
        {
            // Errors are handled and swallowed, so payment methods already built in this pass are
            // kept.
            await ExceptionHandler.HandleExceptionAsync(e, "LoadFundsView");
        }
    }

    async Task LoadUserPaymentMethodsAsync()
    {
        try
        {
            var availablePaymentMethodsDtos = await paymentService.GetAllPaymentMethodsAsync();

            // An empty or null list returns before anything is assigned, leaving
            // AvailablePaymentMethods, the button state and the device payment option untouched.
            if (availablePaymentMethodsDtos is null || !availablePaymentMethodsDtos.Any())
            {
                return;
            }

            var paymentViewmodels = new List<PaymentMethodViewModel>(availablePaymentMethodsDtos.Count);
            foreach (var paymentMethodDto in availablePaymentMethodsDtos)
            {
                PaymentMethodViewModel paymentMethodViewModel;
                // Entries with card info become card items; the rest are mapped by their payment
                // method type.
                if (paymentMethodDto.CardInfo is not null)
                {
                    paymentMethodViewModel = new PaymentMethodViewModel(paymentMethodDto.CardInfo, true);
                }
                else
                {
                    var paymentMethodType = paymentMethodDto.PaymentMethodType.GetPaymentMethodType();
                    // OblenoGiftCard entries are never offered as a way to pay.
                    if (paymentMethodType is PaymentMethodType.OblenoGiftCard)
                        continue;

                    paymentMethodViewModel = new PaymentMethodViewModel(paymentMethodType);
                }

                paymentMethodViewModel.IsDefault = paymentMethodDto.IsDefault;
                paymentMethodViewModel.IsAutoReload = paymentMethodDto.IsAutoReload;

                paymentViewmodels.Add(paymentMethodViewModel);
            }

            // Preselects the first default method that is unexpired, ready for payment and not a
            // device type.
            var defaultPaymentMethod = paymentViewmodels.FirstOrDefault(x => x.IsDefault && x.IsExpired is false && x.IsReadyForPayment && !x.Type.IsDevicePaymentType());
            if (defaultPaymentMethod is not null)
            {
                defaultPaymentMethod.IsSelected = true;
            }

            // The device option is appended last and only when device payment reports ready.
            if (await devicePaymentService.CheckIsDevicePaymentReadyAsync())
            {
                var devicePaymentOption = new PaymentMethodViewModel(devicePaymentService.PaymentType.GetPaymentMethodType());

                // Its default flag comes from the stored preference only when no saved method was
                // preselected; otherwise IsDefault keeps whatever the constructor set.
                if (defaultPaymentMethod is null)
                {
                    // The preference result is discarded; this call is awaited before
                    // CheckForDefaultAsync.
                    await paymentMethodService.GetPaymentPreferenceAsync();
                    
                    var isDevicePaymentDefault = await paymentMethodService.CheckForDefaultAsync(devicePaymentService.PaymentType.GetPaymentMethodType());
                    
                    devicePaymentOption.IsDefault = isDevicePaymentDefault;
                }

                // The device option is preselected exactly when it is the default.
                devicePaymentOption.IsSelected = devicePaymentOption.IsDefault;

                paymentViewmodels.Add(devicePaymentOption);
            }

            AvailablePaymentMethods = new ObservableCollection<PaymentMethodViewModel>(paymentViewmodels);
            // Enabled as soon as any method in the new list is selected.
            IsLoadFundsButtonDisabled = AvailablePaymentMethods is null || !AvailablePaymentMethods.Any(pm => pm.IsSelected);
        }
        catch (Exception ex)
        {
            await ExceptionHandler.HandleExceptionAsync(ex, "LoadFundsView");
        }
    }
}
