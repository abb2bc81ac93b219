/*
 * Payment settings screen. It shows the user's gift card balance and offers navigation to loading
 * funds, payment methods, balance transfer and buying a gift card. A cached balance is shown
 * first, and then the cache state service runs LoadDataAsync for cache and remote loads. Each load
 * also refreshes the payment methods held in SecurityContext.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Payment;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.Platforms.Android;
using OBDATEC.Mobile.CX.Maui.Services.Cache;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More;

public partial class PaymentSettingsViewModel : BaseViewModel
{
    private readonly IPaymentService paymentService;
    private readonly IPaymentMethodService paymentMethodService;
    private readonly ICacheStateService cacheStateService;

    [ObservableProperty]
    decimal giftCardBalance;

    public PaymentSettingsViewModel(IPaymentService paymentService, IPaymentMethodService paymentMethodService, ICacheStateService cacheStateService)
    {
        this.paymentService = paymentService;
        this.paymentMethodService = paymentMethodService;
        this.cacheStateService = cacheStateService;

        // Gives the cache state service this view model's loader and busy toggle, so it can call
        // them during cache and background remote loads.
        this.cacheStateService.InternalLoadAsync = LoadDataAsync;
        this.cacheStateService.SetIsBusyAsync = SetIsBusyAsync;
        this.cacheStateService.CatchExceptions = true;
    }

    [RelayCommand]
    async Task LoadFundsToAccountAsync()
    {
        // Waits for the remote load before opening screens that depend on current payment data.
        await cacheStateService.WaitForRemoteAsync();
        await Navigation.NavigateToAsync("LoadFundsViewModel");
    }

    [RelayCommand]
    private async Task TransferGiftCardBalanceAsync()
    {
        await Navigation.NavigateToAsync("TransferGiftCardBalanceViewModel");
    }

    [RelayCommand]
    private async Task MyPaymentMethodsAsync()
    {
        await cacheStateService.WaitForRemoteAsync();
        await Navigation.NavigateToAsync("MyPaymentMethodsViewModel", new PaymentMethodsContext { FlowType = PaymentMethodsFlowType.ManagePayment }, animated: true);
    }

    [RelayCommand]
    private async Task PurchaseAGiftCardAsync()
    {
        await Navigation.NavigateToAsync("SendGiftCardViewModel");
    }

    public async override Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The cached gift card is read only once the cache reports it has loaded. A missing entry
        // shows as a zero balance.
        if (cacheStateService.CacheLoaded)
        {
            var fromCache = await paymentService.GetGiftCardFromCacheAsync();
            GiftCardBalance = fromCache?.Balance ?? 0;
        }

        await cacheStateService.LoadFromCacheAsync();
        cacheStateService.LoadFromRemoteInBackground();
    }

    private async Task LoadDataAsync(bool fromCache)
    {
        try
        {
            // The fromCache flag from the cache state service is passed straight through to the
            // payment service.
            var remote = await paymentService.GetGiftCardBalanceRemoteAsync(fromCache);
            GiftCardBalance = remote?.Balance ?? 0;
        }
        catch (Exception e)
        {
            await ExceptionHandler.HandleExceptionAsync(e, ScreenName);
        }
        finally
        {
            // Runs even when the balance load fails, so SecurityContext always receives the
            // freshly loaded payment method list.
            await paymentMethodService.LoadPaymentDetailAsync(0);
            SecurityContext.AvailablePaymentMethods = paymentMethodService.PaymentMethodViewModels;
        }
    }
}
