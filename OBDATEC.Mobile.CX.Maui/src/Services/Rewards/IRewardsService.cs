/*
 * Declares the rewards operations the app calls. They read account activity, program detail,
 * reward items, points summaries, redeemed items, point menu categories and exclusive rewards.
 * They also redeem and refund points and submit exclusive reward orders. Many reads take a boolean
 * fromCache argument. Exclusive reward data and delivery address data each have an update method
 * and a cached get method.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Services.Rewards;

public interface IRewardsService
{
    /// <summary>
    /// The cancellation token is a nullable CancellationToken that defaults to null, so callers may
    /// leave it out.
    /// </summary>
    Task<List<AccountActivity>> GetMyRewardsAsync(bool fromCache, CancellationToken? cancellationToken = default);

    Task<RewardProgramDetail> GetProgramDetailAsync();

    Task<List<RewardItem>> GetRewardItemsAsync();

    /// <summary>
    /// Overload of the parameterless call above that adds the fromCache argument.
    /// </summary>
    Task<List<RewardItem>> GetRewardItemsAsync(bool fromCache);

    Task<RewardSummaryItems> GetMyPointsRewardsItemsAsync(bool fromCache);

    /// <summary>
    /// All three arguments are optional; count and maximumPoints default to null and fromCache to
    /// false.
    /// </summary>
    Task<List<RedeemedRewardPointMenuItem>> GetRedeemedPointsRewardsItemsAsync(int? count = null, int? maximumPoints = null, bool fromCache = false);

    Task<List<PointMenuCategory>> GetPointMenuItemsAsync(bool fromCache, int? locationId = null);

    Task<bool> RedeemPointsForRewardAsync(RedeemMenuItemRequest redemptionPaylod);

    Task<RewardRefundedForPoints> RefundRedeemedRewardForPointsAsync(RewardRefundRequest refundPayload);

    Task<List<ExclusiveRewardItem>> GetExclusiveRewardsAsync(bool fromCache);

    Task<ExclusiveRewardOrderResponse> SubmitExclusiveRewardOrderAsync(ExclusiveRewardOrderRequest exclusiveRewardOrderRequest);
    Task UpdateExclusiveRewardDataAsync(ExclusiveRewardData exclusiveRewardData);
    Task<ExclusiveRewardData> GetCachedExclusiveRewardDataAsync();

    Task UpdateExclusiveRewardDeliveryAddressDataAsync(ExclusiveRewardDeliveryAddressData exclusiveRewardDeliveryAddressData);
    Task<ExclusiveRewardDeliveryAddressData> GetCachedExclusiveRewardDeliveryAddressDataAsync();
}
