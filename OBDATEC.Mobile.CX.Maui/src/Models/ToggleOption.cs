/*
 * Represents a toggle with a recipe id, meal option type and tab value, plus an observable title,
 * selection and icon.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.Models;

public partial class ToggleOption : ObservableObject
{
    public int RecipeId { get; set; }

    public MealOptionType MealOptionType { get; set; }

    [ObservableProperty] private bool isSelected;

    [ObservableProperty] private string title;

    public object TabValue { get; set; }

    [ObservableProperty] private string iconName;

    /// <summary>
    /// A null or empty IconName gives false; this value is not re-notified when IconName changes.
    /// </summary>
    public bool HasIcon => !string.IsNullOrEmpty(IconName);
}
