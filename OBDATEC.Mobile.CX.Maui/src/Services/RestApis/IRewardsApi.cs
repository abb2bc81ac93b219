/*
 * Refit contract for the rewards program. Catalogue, program and configuration reads go out
 * without credentials. Calls on the user's own rewards, point redemption and refund, and exclusive
 * reward orders send a static Authorization header.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IRewardsApi
    {
        #region Rewards
        [Headers("Authorization: Bearer")]
        [Get("/me/rewards/active")]
        Task<List<AccountActivity>> GetMyActiveRewardsAsync(CancellationToken? cancellationToken = default);

        /// <summary>
        /// Both query values come from the template: count 10 and maximumPoints 500 give
        /// ?count=10&amp;maximum-points=500, the second key using a hyphen that a C# parameter name
        /// cannot hold.
        /// </summary>
        [Headers("Authorization: Bearer")]
        [Get("/me/menu-item-points/redeemed/?count={count}&maximum-points={maximumPoints}")]
        Task<List<RedeemedRewardPointMenuItem>> GetRedeemedPointsRewardsAsync(int? count, int? maximumPoints);

        [Headers("Authorization: Bearer")]
        [Get("/me/menu-item-points")]
        Task<RewardSummaryItems> GetMyPointsRewardsAsync();

        [Get("/rewards/program_info")]
        Task<RewardProgramDetail> GetProgramDetailAsync();

        [Get("/rewards/recipe/item")]
        Task<List<RewardItem>> GetRewardItemsAsync();

        /// <summary>
        /// The location variant below returns the same PointMenuCategory list shape, scoped by the
        /// location id in its route.
        /// </summary>
        [Get("/rewards/menu-item-points")]
        Task<List<PointMenuCategory>> GetPointMenuItemsAsync();

        [Get("/locations/{locationId}/menu/rewards")]
        Task<List<PointMenuCategory>> GetPointMenuItemsForLocationAsync(int locationId);

        [Get("/rewards/loyalty-config")]
        Task<LoyaltyConfig> GetLoyaltyConfigAsync();

        [Headers("Authorization: Bearer")]
        [Post("/me/menu-item-points/redeem")]
        Task RedeemPointsForRewardAsync([Body] RedeemMenuItemRequest redemptionPaylod);

        [Headers("Authorization: Bearer")]
        [Post("/me/menu-item-points/refund")]
        Task<RewardRefundedForPoints> RefundRedeemedRewardForPointsAsync([Body] RewardRefundRequest refundPayload);

        /// <summary>
        /// The result type is nullable, so callers must be ready for a null response.
        /// </summary>
        [Get("/rewards/exclusive")]
        Task<ExclusiveRewardsResponse?> GetExclusiveRewardsAsync();

        [Headers("Authorization: Bearer")]
        [Post("/rewards/exclusive/order")]
        Task<ExclusiveRewardOrderResponse> SubmitExclusiveRewardOrderAsync([Body] ExclusiveRewardOrderRequest exclusiveRewardOrderRequest);

        #endregion
    }
}
