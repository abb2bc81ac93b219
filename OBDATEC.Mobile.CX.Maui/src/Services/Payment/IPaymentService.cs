using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Remote payment API for preferences, payment methods, defaults, auto reload and gift cards, with
/// cache reads next to remote ones.
/// </summary>
public interface IPaymentService
{
    /// <summary>
    /// The cancellation token is nullable, so callers can leave it out.
    /// </summary>
    Task<PaymentPreference> GetPaymentPreferenceAsync(CancellationToken? cancellationToken = null);

    Task AddPaymentMethodAsync(PaymentMethodRequest paymentMethodRequest);

    Task RemovePaymentMethodAsync(PaymentType paymentType, PaymentTokenRequest paymentTokenRequest);

    Task<List<PaymentMethod>> GetAllPaymentMethodsAsync();

    Task UpdatePaymentMethodAsync(PaymentType paymentType, UpdatePaymentMethodRequest updatePaymentMethodRequest);

    Task<PaymentMethod> GetPaymentMethodAsync(PaymentType paymentType, PaymentTokenRequest paymentTokenRequest);

    Task SetDefaultPaymentMethodAsync(PaymentTypeRequest paymentTypeRequest);

    Task<PaymentMethod> GetDefaultPaymentMethodAsync();

    Task SetAutoReloadAsync(AutoReloadRequest autoReloadRequest);

    /// <summary>
    /// Reads the cached preferences and does not call the remote service.
    /// </summary>
    Task<PaymentPreference> GetPaymentPreferencesFromCacheAsync();

    /// <summary>
    /// Gets the user's payment service provider (the provider they're using). Should not be the same as the service provider calling it because different providers are used for different payment types.
    /// </summary>
    Task<UserPaymentServiceProvider> GetPaymentServiceProviderAsync();

    IPaymentProviderService GetCardValidationService();

    IPaymentProviderService GetPaymentProviderService(PaymentServiceProvider paymentServiceProvider);

    Task<IPaymentProviderService> GetPaymentProviderServiceAsync(PaymentServiceProviderMethod paymentServiceProviderMethod);

    IFraudDataCollector GetFraudDataCollector(PaymentServiceProvider? paymentServiceProvider, PaymentType paymentType);

    /// <summary>
    /// Despite the method's name, passing isFromCache as true allows the gift card to come from the
    /// cache.
    /// </summary>
    Task<GiftCard> GetGiftCardBalanceRemoteAsync(bool isFromCache = false);

    Task<GiftCard> GetGiftCardBalanceByNumberAsync(GiftCardBalanceRequest giftCardBalanceRequest);

    Task<GiftCard> LoadGiftCardUsingCardAsync(GiftCardLoadRequest giftCardLoadRequest);

    Task<GiftCard> LoadGiftCardUsingPaypalAsync(GiftCardLoadUsingPaypalRequest giftCardLoadUsingPaypalRequest);

    Task<GiftCard> BalanceTransferAsync(TransferGiftCardBalanceRequest giftCardBalanceRequest);

    Task<GiftCard> GetGiftCardFromCacheAsync();

    /// <summary>
    /// Keeps the cached gift card in line with the result of a load or a transfer.
    /// </summary>
    Task UpdateCachedGiftCardInfoAsync(GiftCard giftCard);
}
