/*
 * Refit contract for virtual gift cards, with each existing card addressed by a Guid in the route.
 * Configuration and balance reads need no credentials. Purchase, transfer, refund and validation
 * send Authorization, and purchase also sends an Idempotency-Key header.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IVirtualGiftCardApi
    {
        [Get("/gift-cards/configuration")]
        Task<FeatureConfiguration> GetFeatureConfigurationAsync();

        [Headers("Authorization: Bearer", "DeviceInfo: Info", "Idempotency-Key: key")]
        [Post("/gift-cards/")]
        Task<PurchaseResponse> PurchaseGiftCardAsync([Body] PurchaseRequest purchaseRequest);

        [Get("/gift-cards/{guid}")]
        Task<BalanceInquiryResponse> CheckBalanceAsync(Guid guid);
        
        [Headers("Authorization: Bearer")]
        [Post("/gift-cards/{guid}/transfer")]
        Task<TransactionResponse> TransferAmountAsync(Guid guid, [Body] TransferBalanceRequest transferRequest);
        
        /// <summary>
        /// Posts with no body, so the Guid in the route alone selects the card to refund.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Post("/gift-cards/{guid}/refund")]
        Task<TransactionResponse> RefundAsync(Guid guid);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/gift-cards/validate")]
        Task<ValidateResponse> ValidateAsync([Body] ValidateRequest validateRequest);
    }
}
