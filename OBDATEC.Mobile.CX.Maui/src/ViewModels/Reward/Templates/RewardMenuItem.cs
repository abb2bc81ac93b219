/*
 * A reward tile built from a point menu item DTO. It copies the cost, name, image and type from
 * the DTO.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

// Rewards tile template
public partial class RewardMenuItem : BaseRewardsItem
{
    [ObservableProperty]
    private PointMenuItem pointMenuItemDto;

    public RewardMenuItem(PointMenuItem dto, string parentCategoryName = null)
        : base(parentCategoryName)
    {
        // A null DTO leaves every field at its default, except the parent category name.
        if (dto == null)
        {
            return;
        }

        // This writes the backing field, so no PointMenuItemDto change notification is raised.
        pointMenuItemDto = dto;
        PointsCost = dto.Points;
        PointsCostText = $"{PointsCost} Points";
        ItemName = dto.Name;
        ImageUrl = dto.ImageUrl;
        // A missing type id becomes 0 before the cast.
        RewardType = (RewardType)dto.RewardTypeId.GetValueOrDefault();
    }
}
