/*
 * Contract for managing a user's payment methods and gift card. It loads and lists methods through
 * PaymentMethodViewModels and ReadyPaymentMethods, adds a card from a PaymentToken, and updates or
 * removes cards and other method types, each with default and auto-reload flags. Gift card loads
 * come in three forms (PayPal, saved card and device payment), each taking a GiftCardLoadType and
 * an optional TimeSpan and returning a GiftCard. CollectFraudData returns a string for a provider
 * and payment type, and the PayPal load takes a clientMetadataId string.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

public interface IPaymentMethodService
{
    bool CanAddPaymentMethod { get; }

    List<PaymentMethodViewModel> PaymentMethodViewModels { get; set; }

    List<PaymentMethodViewModel> ReadyPaymentMethods { get; set; }

    /// <summary>
    /// Takes the order total and returns a single PaymentMethodViewModel.
    /// </summary>
    Task<PaymentMethodViewModel> LoadPaymentDetailAsync(decimal orderTotal);

    Task<bool> CheckForDefaultAsync(PaymentMethodType paymentMethodType);

    Task<PaymentPreference> GetPaymentPreferenceAsync();

    Task LoadConfigurablePaymentMethodsAsync();

    Task<GiftCard> GetBalanceAndTriggerAutoReloadAsync();

    /// <summary>
    /// Besides the amount, this needs a clientMetadataId and PaymentType, while the card variant
    /// needs a cardId instead.
    /// </summary>
    Task<GiftCard> LoadGiftCardWithPayPalAsync(decimal amount, string clientMetadataId, PaymentType paymentType, GiftCardLoadType loadType, TimeSpan? timeSpan = null);

    Task<GiftCard> LoadGiftCardWithCardAsync(decimal amount, string cardId, GiftCardLoadType loadType, TimeSpan? timeSpan = null);

    Task<GiftCard> LoadGiftCardWithDevicePaymentAsync(decimal amount, GiftCardLoadType loadType, TimeSpan? timeSpan = null);

    /// <summary>
    /// The provider is nullable, so a caller may pass only the payment type.
    /// </summary>
    Task<string> CollectFraudData(PaymentServiceProvider? paymentServiceProvider, PaymentType paymentType);

    Task<PaymentMethod> GetPaymentMethodAsync(string cardId);

    Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo);

    /// <summary>
    /// Takes a PaymentToken such as TokenizeCardAsync returns; isAutoReload defaults to false here
    /// and in both update methods.
    /// </summary>
    Task AddCardWithTokenAsync(PaymentToken token, bool isDefault, bool isAutoReload = false);

    Task UpdateCardAsync(UpdateCardInfo updateCardInfo, bool isDefault, bool isAutoReload = false);

    Task UpdatePaymentMethodAsync(PaymentMethodType paymentMethodType, bool isDefault, bool isAutoReload = false);

    Task RemoveCardAsync(string cardId);

    Task RemovePaymentMethodAsync(PaymentMethodType paymentMethodType);

    bool IsGiftCardOnly();

    bool IsNonAcceptableVirtualGiftCardPaymentMethods();

    Task TransferBalanceAsync(TransferGiftCardBalanceRequest transferGiftCardBalanceRequest);

    IPaymentProviderService GetCardValidationService();

    GiftCard GiftCard { get; set; }
}
