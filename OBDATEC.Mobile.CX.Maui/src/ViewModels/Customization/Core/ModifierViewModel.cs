/*
 * Wraps an ExpanderOrderModifier as one selectable option of a ModifierGroupViewModel, with child
 * special instructions, default nutrition, price lookup and summary texts. The constructor builds
 * the special instructions and nutrition first, then sets IsSelected while change handling is
 * suppressed, so the parent group is not touched during construction. After that, every IsSelected
 * change goes through OnIsSelectedChanged into the group's IsSelected and
 * SelectedModifierViewModel. The group's setter in turn flips IsSelected on the old and new
 * modifiers. Price is asked of the recipe's PriceCalculator on every read. Summary texts combine
 * the modifier, its group, the selections of a linked recipe and any enabled special instructions.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

public partial class ModifierViewModel : BaseItemViewModel, IModifierInfo
{
    #region Fields

    private readonly ExpanderOrderModifier modifier;
    /// <summary>
    /// While true, OnIsSelectedChanged returns at once; only the constructor sets it.
    /// </summary>
    private bool suppressIsSelectedEvents = false;

    /// <summary>
    /// The toolkit generates the IsSelected property from this field, and its setter calls
    /// OnIsSelectedChanged only when the value differs.
    /// </summary>
    [ObservableProperty]
    private bool isSelected;

    #endregion

    #region Constructors

    public ModifierGroupViewModel ModifierGroupViewModel { get; }

    public CustomizationGroupViewModel CustomizationGroupViewModel { get; }

    public RecipeViewModel RecipeViewModel { get; }

    public List<SpecialInstructionViewModel> SpecialInstructionViewModels { get; private set; }

    private ModifierViewModel()
    {
        SpecialInstructionViewModels = [];
    }

    public ModifierViewModel(ExpanderOrderModifier modifier, ModifierGroupViewModel modifierGroupViewModel, CustomizationGroupViewModel customizationGroupViewModel, RecipeViewModel recipeViewModel) :
        this()
    {
        this.modifier = modifier;
        ModifierGroupViewModel = modifierGroupViewModel;
        CustomizationGroupViewModel = customizationGroupViewModel;
        RecipeViewModel = recipeViewModel;
        CreateSpecialInstructionViewModels();
        DefaultModiferNutritionInfo();
        //It defaults the value of the isSelected to false for customization 'included' group (Regardless of whether the modifier is default selected or not)
        suppressIsSelectedEvents = true;
        // A modifier starts selected only if it is the DTO default and its group is selected. In a
        // non-overridable WithIncluded group the group is unselected, so the default starts
        // unselected.
        IsSelected = this.modifier.IsDefaultSelected && modifierGroupViewModel.IsSelected;
        // Such an unselected default still counts toward price and nutrition when the group's
        // IncludedInPriceOrNutrition flag is on.
        if (IsSelected == false && this.modifier.IsDefaultSelected && ModifierGroupViewModel.IncludedInPriceOrNutrition)
        {
            IncludedInPriceOrNutrition = true;
        }
        else
        {
            IncludedInPriceOrNutrition = IsSelected;
        }

        suppressIsSelectedEvents = false;
    }

    #endregion

    #region Properties

    public bool CanOverride => CustomizationGroupViewModel?.CanOverride ?? false;

    #region PresentableObject Wrapper

    public string Slug => modifier?.Slug;

    public string DisplayText => modifier?.DisplayText;

    public string Description => modifier?.Description;

    public string ImageUrl => modifier?.ImageUrl;

    public string SubTitle => modifier?.SubTitle;

    public int SortIndex => modifier?.SortIndex ?? -1;

    #endregion

    #region Modifier Wrapper

    public bool IsInvalid => modifier?.IsInvalid ?? false;

    public bool IsDefaultSelected => modifier?.IsDefaultSelected ?? false;

    /// <summary>
    /// Needs a non-null RecipeViewModel and asks the calculator again on every read.
    /// </summary>
    public decimal? Price => RecipeViewModel.PriceCalculator.GetModifierPrice(this).Price;

    public ExpanderOrderModifier ModifierInfo => modifier;

    public int? IntrinsicQuantity => modifier?.IntrinsicQuantity;

    public string SummaryDescriptionDefault => modifier?.SummaryDescription;

    public int? SelectedChildRecipeId => modifier?.SelectedChildRecipeId;

    #endregion

    public bool HasSpecialInstructions => SpecialInstructionViewModels?.Any() == true;

    #endregion

    #region Public Properties

    public RecipeViewModel LinkedRecipeViewModel { get; set; }

    public List<MealRecipeCustomization> ChildCustomizations { get; set; }

    public bool HasLinkedRecipe => LinkedRecipeViewModel != null;

    public RecipeViewModel SelectedChildRecipeViewModel { get; set; }

    public string SummaryDescription => GetSummaryDescription();

    /// <summary>
    /// Uses 0 calories when NutritionInfo is null.
    /// </summary>
    public string SubTitleDisplayText => GetFormattedPriceAndCalories(Price, NutritionInfo?.Calories ?? 0);

    public NutritionInfo NutritionInfo { get; set; }

    public string GetFormattedPriceAndCalories(decimal? price, decimal calories)
    {
        // A null or zero price gives "No Extra Charge". Otherwise it uses current-culture currency
        // with two decimals, so 1.5 under en-US with 250 calories gives "$1.50 Extra, 250 Cal".
        var priceString = price.GetValueOrDefault() == 0M ? "No Extra Charge" : $"{price:C2} Extra";
        return $"{priceString}, {calories} Cal";
    }

    #endregion

    #region IModifierInfo Properties

    public int Id => modifier?.Id ?? -1;

    public int? Quantity => modifier?.Quantity;

    /// <summary>
    /// Missing values count as 1. Quantity 2 with a null IntrinsicQuantity gives 2, Quantity 2 with
    /// IntrinsicQuantity 3 gives 6, and both null gives 1.
    /// </summary>
    public int EffectiveQuantity => Quantity.GetValueOrDefault(1) * IntrinsicQuantity.GetValueOrDefault(1);

    public bool IncludedInPriceOrNutrition { get; set; }

    #endregion

    #region Helpers

    private void CreateSpecialInstructionViewModels()
    {
        SpecialInstructionViewModels.Clear();

        if (modifier?.SpecialInstructions?.Any() != true)
        {
            return;
        }

        foreach (ExpandedSpecialInstruction specialInstruction in modifier?.SpecialInstructions)
        {
            SpecialInstructionViewModels.Add(new SpecialInstructionViewModel(specialInstruction, this, ModifierGroupViewModel, CustomizationGroupViewModel, RecipeViewModel));
        }
    }

    private void DefaultModiferNutritionInfo()
    {
        // NutritionInfo stays null when the recipe has no ingredients, and SubTitleDisplayText
        // then shows 0 calories.
        if (RecipeViewModel?.AllIngredients?.Any() != true)
        {
            return;
        }

        NutritionInfo = RecipeViewModel.NutritionCalculator.CalculateNutritionsInfo(RecipeViewModel.AllIngredients, modifier.Ingredients, true);
    }

    public string SummaryTitle
    {
        get
        {
            // Title order: a linked recipe gives the group name, then the DTO summary, then the
            // group name plus the modifier name.
            if (RecipeExtensions.HasLinkedRecipe(ModifierGroupViewModel))
            {
                return ModifierGroupViewModel.DisplayText;
            }

            if (!string.IsNullOrEmpty(SummaryDescriptionDefault))
            {
                return SummaryDescriptionDefault;
            }

            System.Text.StringBuilder builder = new();
            builder.Append(ModifierGroupViewModel.DisplayText);

            // Example with group "Cheese": modifier "2" with Quantity 2 gives "Cheese (2)",
            // "Extra" gives "Cheese - Extra", and "Cheese" gives just "Cheese".
            if (!string.Equals(DisplayText, ModifierGroupViewModel.DisplayText))
            {
                if (string.Equals(DisplayText, Quantity.ToString()))
                {
                    builder.Append(" (");
                    builder.Append(DisplayText);
                    builder.Append(')');
                }
                else
                {
                    builder.Append(" - ");
                    builder.Append(DisplayText);
                }
            }

            return builder.ToString();
        }
    }

    private string GetSummaryDescription()
    {
        System.Text.StringBuilder sb = new();
        // With a linked recipe, it joins with ", " the SummaryDescription of the selected modifier
        // of each selected group in that recipe. Those modifiers repeat this step for their own
        // linked recipes.
        if (HasLinkedRecipe)
        {
            foreach (var cgvm in LinkedRecipeViewModel.CustomizationGroupViewModels)
            {
                foreach (var mgvm in cgvm.ModifierGroupViewModels)
                {
                    if (mgvm.IsSelected)
                    {
                        ModifierViewModel msvm = mgvm.SelectedModifierViewModel;
                        if (msvm != null)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(", ");
                            }

                            sb.Append(msvm.SummaryDescription);
                        }
                    }
                }
            }
        }
        else if (!string.IsNullOrEmpty(SummaryDescriptionDefault))
        {
            sb.Append(SummaryDescriptionDefault.Trim());
        }
        else if (ModifierGroupViewModel.IsRadioButtonsModifierGroup())
        {
            sb.Append(DisplayText?.Trim());
        }
        else
        {
            string modifierGroupName = ModifierGroupViewModel.DisplayText?.Trim() ?? string.Empty;
            string modifierName = DisplayText?.Trim() ?? string.Empty;
            if (!string.IsNullOrEmpty(modifierGroupName))
            {
                sb.Append(modifierGroupName?.Trim());
                // Example: group "Drink" and modifier "Cola" give "Drink (Cola)"; a blank group
                // name gives just "Cola".
                if (!string.IsNullOrEmpty(modifierName) && !modifierName.Equals(modifierGroupName))
                {
                    sb.Append($" ({modifierName})");
                }
            }
            else
            {
                sb.Append(modifierName);
            }
        }

        // Add special instructions to the summary description if any are enabled
        if (HasSpecialInstructions)
        {
            // Falls back to Name only when DisplayText is null, not when it is empty. Two enabled
            // instructions add text such as " (No ice, Extra lemon)" after the main summary.
            List<string> enabledInstructions = SpecialInstructionViewModels
                ?.Where(si => si.IsEnabled)
                .Select(si =>
                {
                    var instructionText = si.DisplayText?.Trim();
                    if (instructionText == null)
                    {
                        instructionText = si.Name?.Trim();
                    }
                    return instructionText;
                })
                .ToList();

            if (enabledInstructions?.Any() == true)
            {
                sb.Append($" ({string.Join(", ", enabledInstructions)})");
            }
        }

        return sb.ToString();
    }

    public string GetCalories()
    {
        // Prefers the linked recipe's calories when that recipe is found; otherwise it returns
        // this modifier's calories as text, or null without NutritionInfo.
        if (RecipeExtensions.HasLinkedRecipe(ModifierGroupViewModel))
        {
            RecipeViewModel rvm = RecipeViewModel.GetLinkedRecipe(ModifierGroupViewModel.LinkedRecipeId.GetValueOrDefault());
            if (rvm != null)
            {
                return rvm.Calories;
            }
        }

        return NutritionInfo?.Calories.ToString();
    }

    public bool CanSelectModifier
    {
        get
        {
            CustomizationGroupViewModel cgvm = ModifierGroupViewModel.CustomizationGroupViewModel;
            // With no maximum quantity set on the customization group, any modifier can be
            // selected.
            if (cgvm.MaximumQuantity.HasValue)
            {
                if (IsSelected)
                {
                    return true;
                }

                // The delta is the change in quantity if this modifier replaced the group's
                // current one. Example: with a maximum of 4 and 3 selected, choosing quantity 2
                // over quantity 1 gives a delta of 1, and 3 + 1 ≤ 4 allows it.
                int quantityDelta = EffectiveQuantity - (ModifierGroupViewModel.SelectedModifierViewModel?.EffectiveQuantity ?? 0);
                if (cgvm.SelectedQuantity + quantityDelta <= cgvm.MaximumQuantity.Value)
                {
                    return true;
                }

                // Past the maximum it is still allowed when another selected group holds more than
                // the delta, so deselecting that group would make room. Example: with a maximum of
                // 4, 4 selected and a delta of 1, another group holding 2 allows it.
                return cgvm.ModifierGroupViewModels.Any(mg => mg != ModifierGroupViewModel && mg.IsSelected && (mg.SelectedModifierViewModel?.EffectiveQuantity ?? 0) > quantityDelta);
            }

            return true;
        }
    }

    // Is Selected is used for Radiobutton command ui
    public void IsSelectedChangedForSelectedModifier(bool value)
    {
        // Does nothing when the group has no selected modifier; otherwise it sets that modifier's
        // flag, not this one's.
        if (ModifierGroupViewModel.SelectedModifierViewModel == null)
        {
            return;
        }

        ModifierGroupViewModel.SelectedModifierViewModel.IsSelected = value;
    }

    public void OnChangedSelectedItem()
    {
        RecipeViewModel.OnModifierSelectionChanged();
    }

    #endregion

    partial void OnIsSelectedChanged(bool value)
    {
        if (suppressIsSelectedEvents)
        {
            return;
        }
        // Setting the group's IsSelected also sets the group's IncludedInPriceOrNutrition to the
        // same value.
        IncludedInPriceOrNutrition = value;
        ModifierGroupViewModel.IsSelected = value;

        if (ModifierGroupViewModel?.IsRadioButtonsModifierGroup() == true)
        {
            // A radio-button group stays selected even when one of its options is turned off.
            ModifierGroupViewModel.IsSelected = true;
            if (value)
            {
                ModifierGroupViewModel.SelectedModifierViewModel = this;
            }
            else if (ModifierGroupViewModel.SelectedModifierViewModel?.Id == Id)
            {
                ModifierGroupViewModel.SelectedModifierViewModel = null;
            }
        }
        else
        {
            if (value)
            {
                ModifierGroupViewModel.SelectedModifierViewModel = this;
            }
            else
            {
                // In other groups, deselecting any modifier clears the group's selection.
                ModifierGroupViewModel.SelectedModifierViewModel = null;
            }
        }
    }
}
