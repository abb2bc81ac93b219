/*
 * Observable view model for one meal group. Its title, subtitle and meal-item collection raise
 * change notifications through generated properties, while Id and an optional MealBuilderGroup are
 * plain properties.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

public partial class MealGroupItemViewModel : BaseViewModel
{
    [ObservableProperty] private string? title;
    [ObservableProperty] private string? subTitle;
    [ObservableProperty] private RangeObservableCollection<MealItemViewModel> mealItems;
    public int Id { get; set; }
    public MealBuilderGroup? MealBuilderGroup { get; set; }
}
