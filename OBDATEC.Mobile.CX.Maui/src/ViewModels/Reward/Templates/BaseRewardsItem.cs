/*
 * Abstract base for reward tiles. The constructor stores only the parent category name. Derived
 * classes fill the cost, name, image, type and cost text from their own DTOs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

// Rewards tile template
public abstract partial class BaseRewardsItem : BaseItemViewModel
{
    [ObservableProperty]
    private bool isAvailable;

    [ObservableProperty]
    private string parentCategoryName;

    [ObservableProperty]
    private RewardType rewardType;

    [ObservableProperty]
    private int pointsCost;

    [ObservableProperty]
    private string itemName;

    [ObservableProperty]
    private string imageUrl;

    /// <summary>
    /// This is set by each subclass and is not derived from PointsCost.
    /// </summary>
    [ObservableProperty]
    private string pointsCostText;

    public BaseRewardsItem(string parentCategoryName) 
    {
        ParentCategoryName = parentCategoryName;
    }    
}
