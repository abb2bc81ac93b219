/*
 * Refit contract for stored-value cards, saved payment methods and Paze sessions. Calls that read
 * or change the user's cards and wallet send a static Authorization header. Those that add, move
 * or load money, or edit or remove a payment method, also send DeviceInfo. Only the two Paze
 * session calls go out with no attribute headers.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Payment;
using OBDATEC.Mobile.CX.Dtos.Payment.Paze;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IPaymentApi
    {
        #region GiftCard
        [Headers("Authorization: Bearer")]
        [Get("/me/giftcard")]
        Task<GiftCard> GetGiftCardBalanceAsync(CancellationToken? cancellationToken = default);

        /// <summary>
        /// Looks up a card by the number carried in the request body, whereas
        /// GetGiftCardBalanceAsync reads the /me card.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/payment/giftcard")]
        Task<GiftCard> GetGiftCardBalanceByNumberAsync([Body] GiftCardBalanceRequest giftCardBalanceRequest);

        /// <summary>
        /// Loading sends DeviceInfo along with Authorization; the PayPal and card-to-card variants
        /// post to sibling routes under /me/giftcard and also return the updated GiftCard.
        /// </summary>
        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/me/giftcard/load")]
        Task<GiftCard> LoadGiftCardBalanceAsync([Body] GiftCardLoadRequest giftCardLoadRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/me/giftcard/load_using_paypal")]
        Task<GiftCard> GiftCardLoadUsingPaypalAsync([Body] GiftCardLoadUsingPaypalRequest giftCardLoadUsingPaypalRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/me/giftcard/load_using_another_card")]
        Task<GiftCard> BalanceTransferAsync([Body] TransferGiftCardBalanceRequest request);
        #endregion


        #region Payment
        [Headers("Authorization: Bearer")]
        [Get("/me/wallet")]
        Task<PaymentPreference> GetPaymentPreferenceAsync(CancellationToken? cancellationToken);

        [Headers("Authorization: Bearer")]
        [Post("/me/payment_methods/auto_reload")]
        Task SetAutoReloadAsync([Body] AutoReloadRequest autoReloadRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/me/payment_methods")]
        Task AddPaymentMethodAsync([Body] PaymentMethodRequest paymentMethodRequest);

        /// <summary>
        /// paymentType fills the route segment, so the same string selects the method for this
        /// PATCH, the DELETE below and the POST lookup further down.
        /// </summary>
        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Patch("/me/payment_methods/{paymentType}")]
        Task UpdatePaymentMethodAsync(string paymentType, [Body] UpdatePaymentMethodRequest updatePaymentMethodRequest);

        /// <summary>
        /// A DELETE that also carries the payment token as a JSON body, alongside the paymentType
        /// in the route.
        /// </summary>
        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Delete("/me/payment_methods/{paymentType}")]
        Task RemovePaymentMethodAsync(string paymentType, [Body] PaymentTokenRequest paymentTokenRequest);

        [Headers("Authorization: Bearer")]
        [Get("/me/payment_methods")]
        Task<List<PaymentMethod>> GetAllPaymentMethodsAsync();

        [Headers("Authorization: Bearer")]
        [Get("/payment/active-provider")]
        Task<UserPaymentServiceProvider> GetActivePaymentProviderAsync();

        /// <summary>
        /// locationId has no route placeholder, so it goes into the query string under that name.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Get("/payment/merchant-credentials")]
        Task<MerchantCredentials> GetMerchantCredentialsAsync(int? locationId);

        /// <summary>
        /// Uses POST rather than GET to read one saved method, so the payment token travels in the
        /// body instead of the URL.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/me/payment_methods/{paymentType}")]
        Task<PaymentMethod> GetPaymentMethodAsync(string paymentType, [Body] PaymentTokenRequest paymentTokenRequest);

        [Headers("Authorization: Bearer")]
        [Post("/me/payment_methods/default")]
        Task SetDefaultPaymentMethodAsync([Body] PaymentTypeRequest paymentTypeRequest);

        [Headers("Authorization: Bearer")]
        [Get("/me/payment_methods/default")]
        Task<PaymentMethod> GetDefaultPaymentMethodAsync();

        [Get("/payment/paze-session/{sessionId}")]
        Task<SessionResponse> GetPazeSessionAsync(string sessionId);

        [Post("/payment/paze-session/")]
        Task<SessionResponse> CreatePazeSessionAsync(CreateSessionRequest sessionRequest);
        #endregion
    }
}
