/*
 * Groups reward tiles under one category name and lets callers filter or test them by RewardType.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

// Rewards tile template
public partial class RewardCategoryItem : BaseItemViewModel
{
    [ObservableProperty]
    private string categoryName;

    [ObservableProperty]
    private RangeObservableCollection<BaseRewardsItem> rewards;

    public bool HasMaximumAllowedPointValue { get; private set; }

    public RewardCategoryItem(string categoryName, IEnumerable<BaseRewardsItem> items, bool hasMaximumAllowedPointValue)
    {
        CategoryName = categoryName;
        Rewards = new RangeObservableCollection<BaseRewardsItem>(items);
        HasMaximumAllowedPointValue = hasMaximumAllowedPointValue;
    }    

    public IEnumerable<BaseRewardsItem> GetFilteredRewardsByRewardType(RewardType rewardType)
    {
        // None means no filter: the Rewards collection itself is returned.
        if(rewardType == RewardType.None)
        {
            return Rewards;
        }

        // The Where query runs lazily, so it reflects changes made to Rewards before it is
        // enumerated.
        return Rewards.Where(x => x.RewardType == rewardType);
    }

    public bool HasRewardsForType(RewardType rewardType)
    {
        // A null Rewards gives false. None is not treated as "any" here: it matches only items
        // whose type is None.
        return Rewards?.Any(x => x.RewardType == rewardType) ?? false;
    }
}
