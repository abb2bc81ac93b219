/*
 * Most API calls go through CallAsync, which checks connectivity first and turns any failure into
 * an AppException via BaseService. Payment preferences and the gift card are written to the local
 * cache after a server read. Both keys are in BaseService's session cache list, so they are
 * dropped when the session is invalidated. Provider lookups go through the injected manager, which
 * knows only Chase and CMP, so any other provider resolves to null.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// The payment API calls, with the payment preferences and the gift card kept in the local cache,
/// and the card provider services picked by payment service provider.
/// </summary>
public class PaymentService : BaseService, IPaymentService
{
    private readonly IPaymentApi paymentApi;
    private readonly IPaymentProviderServiceManager paymentProviderServiceManager;

    public PaymentService(IPaymentApi paymentApi, IPaymentProviderServiceManager paymentProviderServiceManager)
    {
        this.paymentApi = paymentApi;
        this.paymentProviderServiceManager = paymentProviderServiceManager;
    }

    public async Task<PaymentPreference> GetPaymentPreferenceAsync(CancellationToken? cancellationToken = null)
    {
        // The server result is cached only after the call succeeds; a failure throws out of
        // CallAsync before the cache write.
        var paymentPreference = await CallAsync(() => paymentApi.GetPaymentPreferenceAsync(cancellationToken)).ConfigureAwait(false);
        await LocalCache.InsertObjectAsync(Constants.CachePaymentPreferencesKey, paymentPreference).ConfigureAwait(false);
        return paymentPreference;
    }

    /// <summary>
    /// A miss gives null rather than a server call; GetPaymentPreferenceAsync is the way to
    /// refresh.
    /// </summary>
    public Task<PaymentPreference> GetPaymentPreferencesFromCacheAsync()
        => LocalCache.GetOrFetchObjectAsync(Constants.CachePaymentPreferencesKey, () => Task.FromResult<PaymentPreference>(null));

    public Task AddPaymentMethodAsync(PaymentMethodRequest paymentMethodRequest)
        => CallAsync(() => paymentApi.AddPaymentMethodAsync(paymentMethodRequest));

    public Task RemovePaymentMethodAsync(PaymentType paymentType, PaymentTokenRequest paymentTokenRequest)
        => CallAsync(() => paymentApi.RemovePaymentMethodAsync(paymentType.GetPaymentMethod(), paymentTokenRequest));

    public Task<List<PaymentMethod>> GetAllPaymentMethodsAsync()
        => CallAsync(() => paymentApi.GetAllPaymentMethodsAsync());

    public Task UpdatePaymentMethodAsync(PaymentType paymentType, UpdatePaymentMethodRequest updatePaymentMethodRequest)
        => CallAsync(() => paymentApi.UpdatePaymentMethodAsync(paymentType.GetPaymentMethod(), updatePaymentMethodRequest));

    public Task<PaymentMethod> GetPaymentMethodAsync(PaymentType paymentType, PaymentTokenRequest paymentTokenRequest)
        => CallAsync(() => paymentApi.GetPaymentMethodAsync(paymentType.GetPaymentMethod(), paymentTokenRequest));

    public Task SetDefaultPaymentMethodAsync(PaymentTypeRequest paymentTypeRequest)
        => CallAsync(() => paymentApi.SetDefaultPaymentMethodAsync(paymentTypeRequest));

    public Task<PaymentMethod> GetDefaultPaymentMethodAsync()
        => CallAsync(() => paymentApi.GetDefaultPaymentMethodAsync());

    public Task SetAutoReloadAsync(AutoReloadRequest autoReloadRequest)
        => CallAsync(() => paymentApi.SetAutoReloadAsync(autoReloadRequest));

    public Task<UserPaymentServiceProvider> GetPaymentServiceProviderAsync()
        => CallAsync(() => paymentApi.GetActivePaymentProviderAsync());

    /// <summary>
    /// Card field validation uses CMP whatever provider the user's account has.
    /// </summary>
    public IPaymentProviderService GetCardValidationService()
        => GetPaymentProviderService(PaymentServiceProvider.CMP);

    public IPaymentProviderService GetPaymentProviderService(PaymentServiceProvider paymentServiceProvider)
        => paymentProviderServiceManager.GetPaymentProviderService(paymentServiceProvider);

    /// <summary>
    /// Every method goes to the provider the backend names as the user's active one.
    /// </summary>
    public async Task<IPaymentProviderService> GetPaymentProviderServiceAsync(PaymentServiceProviderMethod paymentServiceProviderMethod)
    {
        // This asks the server each time; nothing here caches the active provider.
        var userPaymentServiceProvider = await GetPaymentServiceProviderAsync().ConfigureAwait(false);
        // A provider other than Chase or CMP gives null from the manager.
        return GetPaymentProviderService(userPaymentServiceProvider.PaymentServiceProvider);
    }

    /// <summary>
    /// Both a null provider and a provider the manager does not know give null here.
    /// </summary>
    public IFraudDataCollector GetFraudDataCollector(PaymentServiceProvider? paymentServiceProvider, PaymentType paymentType)
        => paymentServiceProvider is null ? null : GetPaymentProviderService(paymentServiceProvider.Value)?.GetFraudDataCollector();

    public async Task<GiftCard> GetGiftCardBalanceRemoteAsync(bool isFromCache = false)
    {
        // With isFromCache true the cache is read first, and a miss falls through to the server;
        // with false the server is always called. Example: isFromCache true with no cached card
        // gives one API call and one cache write.
        var giftCard = isFromCache ? await GetGiftCardFromCacheAsync().ConfigureAwait(false) : null;
        if (giftCard == null)
        {
            giftCard = await CallAsync(() => paymentApi.GetGiftCardBalanceAsync()).ConfigureAwait(false);
            // Writing back keeps GetGiftCardFromCacheAsync in step with the latest server balance.
            await UpdateCachedGiftCardInfoAsync(giftCard).ConfigureAwait(false);
        }

        return giftCard;
    }

    public Task<GiftCard> GetGiftCardBalanceByNumberAsync(GiftCardBalanceRequest giftCardBalanceRequest)
        => CallAsync(() => paymentApi.GetGiftCardBalanceByNumberAsync(giftCardBalanceRequest));

    public Task<GiftCard> LoadGiftCardUsingCardAsync(GiftCardLoadRequest giftCardLoadRequest)
        => CallAsync(() => paymentApi.LoadGiftCardBalanceAsync(giftCardLoadRequest));

    public Task<GiftCard> LoadGiftCardUsingPaypalAsync(GiftCardLoadUsingPaypalRequest giftCardLoadUsingPaypalRequest)
        => CallAsync(() => paymentApi.GiftCardLoadUsingPaypalAsync(giftCardLoadUsingPaypalRequest));

    public Task<GiftCard> BalanceTransferAsync(TransferGiftCardBalanceRequest giftCardBalanceRequest)
        => CallAsync(() => paymentApi.BalanceTransferAsync(giftCardBalanceRequest));

    public Task<GiftCard> GetGiftCardFromCacheAsync()
        => LocalCache.GetOrFetchObjectAsync(Constants.CacheGiftCardInfoKey, () => Task.FromResult<GiftCard>(null));

    public Task UpdateCachedGiftCardInfoAsync(GiftCard giftCard)
        => LocalCache.InsertObjectAsync(Constants.CacheGiftCardInfoKey, giftCard);

    private async Task<T> CallAsync<T>(Func<Task<T>> call)
    {
        // The connectivity check sits outside the try, so its NoConnectivity AppException reaches
        // the caller directly.
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);
        try
        {
            return await call().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // HandleApiExceptionAsync ends in a throw on every path, so the return below only
            // satisfies the compiler and is not reached.
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return default;
        }
    }

    /// <summary>
    /// Calls without a result are wrapped to return a dummy true, so they share the generic path
    /// and its error handling.
    /// </summary>
    private Task CallAsync(Func<Task> call) => CallAsync(async () =>
    {
        await call().ConfigureAwait(false);
        return true;
    });
}
