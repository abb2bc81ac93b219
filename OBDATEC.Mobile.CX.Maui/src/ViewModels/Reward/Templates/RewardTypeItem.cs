/*
 * A selectable reward-type filter chip. The constructor maps an integer id to a RewardType and
 * picks a display name and a pair of icons. ImageUrl then switches between the two icons as
 * IsSelected changes, and the setter notifies both properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

// Reward type templates (e.g. food, drinks, ...)
public partial class RewardTypeItem : BaseItemViewModel
{
    /// <summary>
    /// These are icon resource names fixed at construction. Both stay null for any type without a
    /// switch case.
    /// </summary>
    private readonly string selectedImageUrl;
    private readonly string deselectedImageUrl;
    private bool isSelected;

    [ObservableProperty]
    private string name;

    public RewardType RewardType { get; private set; }

    public bool IsSelected
    {
        get => isSelected;
        set
        {
            // Notifications are raised on every set, even when the value does not change.
            isSelected = value;
            this.OnPropertyChanged(nameof(IsSelected));
            // ImageUrl is computed from IsSelected, so bindings must be told it changed too.
            this.OnPropertyChanged(nameof(ImageUrl));
        }
    }

    public string ImageUrl
    {
        get
        {
            if (!IsSelected)
            {
                return deselectedImageUrl;
            }

            return selectedImageUrl;
        }
    }

    public RewardTypeItem(int Id)
    {
        // The id is converted by SafeParseEnum, with RewardType.All passed as the second argument.
        RewardType = Id.SafeParseEnum(RewardType.All);
        
        // Only Food, Drinks, Merchandise and Exclusive get icons and a name. Any other type, such
        // as All, leaves Name null, and ImageUrl then returns null in both states.
        switch (RewardType)
        {
            case RewardType.Food:
                this.deselectedImageUrl = "ic_burger_dark";
                this.selectedImageUrl = "ic_burger_orange";
                // Name is the enum member's own name, for example "Food".
                this.Name = Enum.GetName(typeof(RewardType), RewardType);
                break;
            case RewardType.Drinks:
                this.deselectedImageUrl = "ic_drink";
                this.selectedImageUrl = "ic_drink_orange";
                this.Name = Enum.GetName(typeof(RewardType), RewardType);
                break;
            case RewardType.Merchandise:
                this.deselectedImageUrl = "ic_merch_dark";
                this.selectedImageUrl = "ic_merch_orange";
                this.Name = Enum.GetName(typeof(RewardType), RewardType);
                break;
            case RewardType.Exclusive:
                this.deselectedImageUrl = "ic_exclusive";
                this.selectedImageUrl = "ic_exclusive_orange";
                this.Name = Enum.GetName(typeof(RewardType), RewardType);
                break;
        }
    }
}
