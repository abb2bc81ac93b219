/*
 * Declares gift card operations: building amount and hour choice lists, reading feature
 * configuration, purchasing and validating. Balance, transfer and refund calls are each keyed by a
 * Guid.
 */
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard;

public interface IVirtualGiftCardService
{
    Task<List<VirtualGiftCardItem<decimal>>> GetAmountsAsync(int start, int end, int interval);
    /// <summary>
    /// The defaults cover hours 0 through 23 in steps of 1.
    /// </summary>
    Task<List<VirtualGiftCardItem<int>>> GetHoursAsync(int startHour = 0, int endHour = 23, int step = 1);
    Task<FeatureConfiguration> GetFeatureConfigurationAsync(bool fromCache);
    Task<PurchaseResponse> PurchaseGiftCardAsync(PurchaseRequest purchaseRequest);
    Task<BalanceInquiryResponse> CheckBalanceAsync(Guid guid);
    Task<TransactionResponse> TransferAmountAsync(Guid guid, TransferBalanceRequest transferRequest);
    Task<TransactionResponse> RefundAsync(Guid guid);
    Task<ValidateResponse> ValidateAsync(ValidateRequest validateRequest);
}
