/*
 * A reward tile built from an exclusive-reward DTO. Its cost text adds a non-refundable note for
 * Rto delivery.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

// Rewards tile template for Exclusive Rewards or RTO Rewards
public partial class RewardExclusiveItem : BaseRewardsItem
{
    [ObservableProperty]
    private ExclusiveRewardItem exclusiveItemDto;

    public RewardExclusiveItem(ExclusiveRewardItem dto, string parentCategoryName)
        : base(parentCategoryName)
    {
        // The DTO is dereferenced with no null check, so it must not be null.
        ExclusiveItemDto = dto;

        PointsCost = dto.Points;
        ItemName = dto.Name;
        ImageUrl = dto.ImageUrl;
        // For example, 250 points with Rto delivery gives "250 Points", a line break, then "
        // (Points are non-refundable)".
        PointsCostText = ExclusiveItemDto.DeliveryType == ExclusiveRewardDeliveryType.Rto
            ? $"{PointsCost} Points\n (Points are non-refundable)"
            : $"{PointsCost} Points";
        // A missing type id becomes 0 before the cast.
        RewardType = (Dtos.RewardType)dto.RewardTypeId.GetValueOrDefault();
    }
}
