/*
 * Builds the flat, ordered row list for a recipe's customization screen from its customization
 * groups. It produces header rows, each followed by cell rows that pair items two per row, left
 * and right. The constructor filters groups with a predicate and splits them by CanOverride.
 * Overridable groups come first, with defaults included; the rest come after. When
 * buildOriginalRecipe is set, the rest are preceded by an "original recipe" section of default
 * modifier groups, and their own rows then leave out default-selected entries. Each cell row takes
 * Count just before it is added as its Row, so rows must be added in display order.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;
using OBDATEC.Mobile.CX.Dtos;
using System.Linq;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

public class CustomizeRowViewModels : List<CustomizeRowViewModel>
{
    /// <summary>
    /// Selects screen-one groups, keeping upsell groups only when shouldIncludeUpsell is true;
    /// recipe.RecipeInfo must be a ChildRecipeInfo or the cast throws.
    /// </summary>
    public static CustomizeRowViewModels GetScreenOneCustomizations(RecipeViewModel recipe,bool shouldIncludeUpsell)

    {
        // For example, a group with ScreenNumber 1 and IsUpsell true is dropped when
        // shouldIncludeUpsell is false, while a non-upsell screen-one group is always kept.
        return new CustomizeRowViewModels(recipe, cg => cg.ScreenNumber == 1 && (!cg.IsUpsell || shouldIncludeUpsell), ((ChildRecipeInfo)recipe.RecipeInfo).AllowOriginalRecipeGroup);
    }

    /// <summary>
    /// Keeps only groups whose Id the meal builder component lists; the original recipe section is
    /// built only if both the component and the recipe allow it.
    /// </summary>
    public static CustomizeRowViewModels GetMealTypeCustomizations(RecipeViewModel recipe, MealBuilderComponent mealBuilderComponent)
    {
        return new CustomizeRowViewModels(recipe, cg => mealBuilderComponent.CustomizationGroupIds.Contains(cg.Id), mealBuilderComponent.AllowOriginalRecipeGroup && ((ChildRecipeInfo)recipe.RecipeInfo).AllowOriginalRecipeGroup);
    }

    public CustomizeRowViewModels(RecipeViewModel recipe, Func<CustomizationGroupViewModel, bool> predicate, bool buildOriginalRecipe)
    {
        // If the recipe has no CustomizationGroupViewModels, both lists are null, both checks
        // below fail and the list stays empty.
        var overrideCustomizationGroups = recipe.CustomizationGroupViewModels
            ?.Where(x => predicate(x) && x.CanOverride)?.ToList();
        var otherCustomizationGroups = recipe.CustomizationGroupViewModels
            ?.Where(x => predicate(x) && !x.CanOverride)?.ToList();

        // Overridable groups are emitted before all others and always show their default
        // selections.
        if (overrideCustomizationGroups is not null &&
            overrideCustomizationGroups.Any())
        {
            BuildOtherCustomizations(overrideCustomizationGroups, true);
        }

        if (otherCustomizationGroups is not null &&
            otherCustomizationGroups.Any())
        {
            if (buildOriginalRecipe)
            {
                const bool isDefaultIncluded = true;
                // Since isDefaultIncluded is the constant true, the original-recipe section is
                // built from the default modifier groups of the non-overridable groups.
                var customizationGroups = isDefaultIncluded ? recipe.GetDefaultModifierGroupViewModels(otherCustomizationGroups) : recipe.GetSelectedModifierGroupViewModels(otherCustomizationGroups);
                BuildOriginalCustomization(isDefaultIncluded ? customizationGroups : recipe.GetDefaultModifierGroupViewModels(otherCustomizationGroups));
                // The same groups are then listed with defaults excluded, so entries already shown
                // in the original-recipe section are not repeated below it.
                BuildOtherCustomizations(otherCustomizationGroups, false);
            }
            else
            {
                // Without an original-recipe section, every modifier, default or not, is listed
                // under the group's header.
                BuildOtherCustomizations(otherCustomizationGroups, true);
            }
        }
    }
    /// <summary>
    /// For each group it lays out either individual modifiers or whole modifier groups, two per
    /// row. The header is created lazily when the group's first row is produced, so a group whose
    /// entries are all filtered out gets no header at all.
    /// </summary>
    private void BuildOtherCustomizations(List<CustomizationGroupViewModel> customizationGroupViewModels,bool isDefaultIncluded)
    {
        foreach (var customizationGroupViewModel in customizationGroupViewModels)
        {
            if (customizationGroupViewModel.ShouldBuildCustomizationForModifiers())
            {
                CustomizeHeaderViewModel? header = null;
                // Holds a modifier waiting for a partner to fill the right cell of its row.
                ModifierViewModel? leftModifier = null;
                
                foreach (var modifierGroupViewModel in customizationGroupViewModel.ModifierGroupViewModels)
                {
                    foreach (var modifierViewModel in modifierGroupViewModel.ModifierViewModels)
                    {
                        // When defaults are excluded, a modifier is skipped only if it is
                        // default-selected and its modifier group is default-selected too.
                        if (!isDefaultIncluded && modifierViewModel.IsDefaultSelected && modifierGroupViewModel.IsDefaultSelected)
                        {
                            continue;
                        }
                        
                        if (leftModifier == null)
                        {
                            leftModifier = modifierViewModel;
                        }
                        else
                        {
                            header ??= AddHeaderRow(customizationGroupViewModel, isDefaultIncluded);
                            Add(GetCustomizeRowViewModel(header, CustomizeRowType.Cells, leftModifier, modifierViewModel, Count));
                            leftModifier = null;
                        }
                    }

                    // A leftover modifier at the end of each modifier group gets a row with a
                    // hidden right cell, so pairing never crosses modifier groups. For example,
                    // groups of 3 and 2 modifiers give rows (a1,a2), (a3,none), (b1,b2).
                    if (leftModifier != null)
                    {
                        header ??= AddHeaderRow(customizationGroupViewModel, isDefaultIncluded);
                        Add(GetCustomizeRowViewModel(header, CustomizeRowType.Cells, leftModifier, null, Count));
                        leftModifier = null;
                    }
                }
            }
            else
            {
                CustomizeHeaderViewModel? header = null;
                // When defaults are excluded, only modifier groups not marked IsDefaultSelected
                // are kept; a null group or null group list leaves modifierGroups null and adds
                // nothing.
                var modifierGroups = isDefaultIncluded ? customizationGroupViewModel?.ModifierGroupViewModels : customizationGroupViewModel?.ModifierGroupViewModels?.Where(x => x.IsDefaultSelected == false).ToList();

                if (modifierGroups is not null)
                {
                    // Steps two at a time. Five modifier groups give rows (0,1), (2,3) and
                    // (4,none), the last with an invisible right cell.
                    for (int i = 0; i < modifierGroups.Count; i += 2)
                    {
                        var leftModifierGroupViewModel = modifierGroups[i];

                        var rightModifierGroupViewModel = i + 1 < modifierGroups.Count
                            ? modifierGroups[i + 1]
                            : null;

                        header ??= AddHeaderRow(customizationGroupViewModel, isDefaultIncluded);

                        AddMultiSelectedCells(header, leftModifierGroupViewModel, rightModifierGroupViewModel);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds a fixed "original recipe" header followed by rows pairing the default modifier groups;
    /// it does nothing on a null or empty list. These rows are not linked to the header object.
    /// </summary>
    private void BuildOriginalCustomization(List<ModifierGroupViewModel>? defaultModifierGroupViewModels)
    {
        if(defaultModifierGroupViewModels is null || !defaultModifierGroupViewModels.Any())
            return;

        AddHeaderRow(AppStrings.OurOriginalRecipeText,AppStrings.HereWhatIncluded);
        for (int i = 0; i < defaultModifierGroupViewModels.Count; i += 2)
        {
            var leftModifierGroupViewModel = defaultModifierGroupViewModels[i];
            var rightModifierGroupViewModel = i + 1 < defaultModifierGroupViewModels.Count
                ? defaultModifierGroupViewModels[i + 1]
                : null;

            // Unlike rows from GetCustomizeRowViewModel, this row sets no Header and is not added
            // to any header's CustomizeRows.
            var customizeRowViewModel = new CustomizeRowViewModel { RowType = CustomizeRowType.Cells };

            AddDefaultCells(customizeRowViewModel, leftModifierGroupViewModel, true);
            AddDefaultCells(customizeRowViewModel, rightModifierGroupViewModel, false);

            // Row is assigned just before Add, so it equals the row's index in this list.
            customizeRowViewModel.Row = this.Count;

            this.Add(customizeRowViewModel);
        }
    }
    /// <summary>
    /// The group's own SubTitle wins; "Required" or "Optional" is used only when SubTitle is null.
    /// </summary>
    private CustomizeHeaderViewModel? AddHeaderRow(CustomizationGroupViewModel customizationGroupViewModel, bool isDefaultIncluded)
    {
        return AddHeaderRow(customizationGroupViewModel.DisplayText, customizationGroupViewModel.SubTitle ?? (IsCustomizationGroupRequired(customizationGroupViewModel, isDefaultIncluded) ? "Required": "Optional"));
    }

    private bool IsCustomizationGroupRequired(CustomizationGroupViewModel customizationGroupViewModel,bool isDefaultIncluded)
    {
        if (isDefaultIncluded) return customizationGroupViewModel.IsRequired;
        // With defaults excluded, a group that has a radio-button modifier group is labelled
        // Optional even when IsRequired is true.
        return !customizationGroupViewModel.HasRadioButtonModifierGroup && customizationGroupViewModel.IsRequired;
    }

    /// <summary>
    /// Appends the header row and returns a wrapper whose HeaderRow points to it; header rows get
    /// no Row value.
    /// </summary>
    private CustomizeHeaderViewModel? AddHeaderRow(string? title,string? subtitle)
    {
        var customizeRowViewModel = new CustomizeRowViewModel
        {
            RowType = CustomizeRowType.Header,
            Title = title,
            SubTitle = subtitle
        };

        this.Add(customizeRowViewModel);
        return new CustomizeHeaderViewModel { HeaderRow = customizeRowViewModel };
    }

    /// <summary>
    /// Fills one side of an original-recipe row. A null group yields an invisible placeholder cell,
    /// so an odd count still gives the last row two cells.
    /// </summary>
    private void AddDefaultCells(CustomizeRowViewModel customizeRowViewModel,
        ModifierGroupViewModel? modifierGroupViewModel, bool isLeft)
    {
        if (modifierGroupViewModel is null)
        {
            if (isLeft)
            {
                customizeRowViewModel.LeftCell = new CustomizeItemViewModel
                {
                    IsVisible = false
                };
            }
            else
            {
                customizeRowViewModel.RightCell = new CustomizeItemViewModel
                {
                    IsVisible = false
                };
            }

            return;
        }

        // Multi-select groups, or groups with no parent customization group, always get a cell for
        // the whole modifier group.
        var isMultiSelect = modifierGroupViewModel?.CustomizationGroupViewModel?.IsMultiSelect ?? false;
        ModifierViewModel? modifierViewModelToBuildRadio = null;
        var shouldBuildRadioCell = false;

        if (!isMultiSelect)
        {
            // For a single-select group that ShouldModifierSelected approves, the cell shows one
            // modifier: the first default-selected one, otherwise the first modifier of the group.
            shouldBuildRadioCell = modifierGroupViewModel!.ShouldModifierSelected();
            if (shouldBuildRadioCell)
                modifierViewModelToBuildRadio = modifierGroupViewModel?.ModifierViewModels?.FirstOrDefault(x => x.IsDefaultSelected) ??
                                        modifierGroupViewModel?.ModifierViewModels?.FirstOrDefault();
        }

        var cell = !shouldBuildRadioCell
            ? new CustomizeItemViewModel(customizeRowViewModel, modifierGroupViewModel)
            : new CustomizeItemViewModel(customizeRowViewModel, modifierViewModelToBuildRadio);

        if (isLeft)
        
            customizeRowViewModel.LeftCell = cell;                       
        else
        
            customizeRowViewModel.RightCell = cell;            
    }

    /// <summary>
    /// Adds one cell row pairing two modifier groups under the header; a null right group gives a
    /// hidden right cell.
    /// </summary>
    private void AddMultiSelectedCells(CustomizeHeaderViewModel customizeHeaderViewModel,
        ModifierGroupViewModel? leftModifierGroup, ModifierGroupViewModel? rightModifierGroup)
    {
        Add(GetCustomizeRowViewModel(customizeHeaderViewModel, CustomizeRowType.Cells,leftModifierGroup, rightModifierGroup, Count));
    }

    private void AppendNoneSelectionModiferGroup(CustomizationGroupViewModel? customizationGroupViewModel,
        List<ModifierGroupViewModel>? modifierGroupViewModels)
    {
        if (!customizationGroupViewModel.HasNoneSelectionGroup || modifierGroupViewModels is null)
            return;

        var noneModiferGroup = new ModifierGroupViewModel(new ExpandedModifierGroup
        {
            DisplayText = customizationGroupViewModel.NoneSelectionGroupName,
            ImageUrl = "ic_no_modifer_group.png",
            Modifiers = new List<ExpanderOrderModifier>
                {
                    new()
                    {
                        Name = customizationGroupViewModel.NoneSelectionGroupName,
                        DisplayText = customizationGroupViewModel.NoneSelectionGroupName,
                        ImageUrl = "ic_no_modifer_group.png",
                        IsDefaultSelected = true
                    }
                }
        }, customizationGroupViewModel, customizationGroupViewModel.RecipeViewModel);

        modifierGroupViewModels.Add(noneModiferGroup);
    }

    private void SetModifiersRows(CustomizeHeaderViewModel? customizeHeaderViewModel, List<ModifierGroupViewModel> modifierGroupViewModels)
    {
        for (int i = 0; i < modifierGroupViewModels.Count; i+=2)
        {
            var leftModifierGroupViewModel = modifierGroupViewModels[i];
            
            if(leftModifierGroupViewModel.IsRadioButtonsModifierGroup())
                SetRadioControlModifers(customizeHeaderViewModel,leftModifierGroupViewModel,false);
            else
            {
                var rightModifierGroupViewModel = i + 1 < modifierGroupViewModels.Count
                    ? modifierGroupViewModels[i + 1]
                    : null;
                
                if (rightModifierGroupViewModel.IsRadioButtonsModifierGroup())
                    SetRadioControlModifers(customizeHeaderViewModel, rightModifierGroupViewModel, false);
                else
                    Add(GetCustomizeRowViewModel(customizeHeaderViewModel, CustomizeRowType.Cells, leftModifierGroupViewModel,
                        rightModifierGroupViewModel, Count));
                
            }
        }
    }

    private bool SetRadioControlModifers(CustomizeHeaderViewModel? customizeHeaderViewModel, ModifierGroupViewModel modifierGroupViewModel, bool isDefaultSelected)
    {
        var isRadioButtonsModifierGroup = modifierGroupViewModel.IsRadioButtonsModifierGroup();
        if (!isRadioButtonsModifierGroup)
            return isRadioButtonsModifierGroup;
        
        var filteredModifiers = isDefaultSelected ? modifierGroupViewModel?.ModifierViewModels?.Where(x => x.IsDefaultSelected).ToList() :
            modifierGroupViewModel?.ModifierViewModels?.Where(x => x.IsDefaultSelected == false).ToList();

        for (int i = 0; i < filteredModifiers.Count; i += 2)
        {
            var leftModifierViewModel = filteredModifiers[i];
            var rightModifierViewModel = i + 1 < filteredModifiers.Count
                ? filteredModifiers[i + 1]
                : null;
            Add(GetCustomizeRowViewModel(customizeHeaderViewModel, CustomizeRowType.Cells, leftModifierViewModel, rightModifierViewModel, Count));
        }

        return isRadioButtonsModifierGroup;
    }

    /// <summary>
    /// Builds a cell row for two modifier groups and, when a header is given, registers the row in
    /// its CustomizeRows. A missing right group becomes an invisible cell, so every row has both
    /// cells.
    /// </summary>
    private CustomizeRowViewModel GetCustomizeRowViewModel(CustomizeHeaderViewModel? customizeHeaderViewModel, CustomizeRowType customizeRowType
        , ModifierGroupViewModel? leftModifierGroup, ModifierGroupViewModel? rightModifierGroup, int row)
    {
        var customizeRowViewModel = new CustomizeRowViewModel
        {
            RowType = customizeRowType,
            Header = customizeHeaderViewModel,
            Row = row
        };

        if (customizeHeaderViewModel != null)
            customizeHeaderViewModel.CustomizeRows.Add(customizeRowViewModel);

        customizeRowViewModel.LeftCell = new CustomizeItemViewModel(customizeRowViewModel, leftModifierGroup);

        if (rightModifierGroup is not null)
            customizeRowViewModel.RightCell = new CustomizeItemViewModel(customizeRowViewModel, rightModifierGroup);
        else
            customizeRowViewModel.RightCell = new CustomizeItemViewModel { IsVisible = false };

        return customizeRowViewModel;
    }
    
    /// <summary>
    /// Same as the modifier-group overload but for single modifiers, as used by the
    /// modifier-by-modifier layout.
    /// </summary>
    private CustomizeRowViewModel GetCustomizeRowViewModel(CustomizeHeaderViewModel? customizeHeaderViewModel,
        CustomizeRowType customizeRowType
        , ModifierViewModel? leftModifier, ModifierViewModel? rightModifier, int row)
    {
        var customizeRowViewModel = new CustomizeRowViewModel
        {
            RowType = customizeRowType,
            Header = customizeHeaderViewModel,
            Row = row
        };

        if (customizeHeaderViewModel != null)
            customizeHeaderViewModel.CustomizeRows.Add(customizeRowViewModel);

        customizeRowViewModel.LeftCell = new CustomizeItemViewModel(customizeRowViewModel, leftModifier);

        if (rightModifier is not null)
            customizeRowViewModel.RightCell = new CustomizeItemViewModel(customizeRowViewModel, rightModifier);
        else
            customizeRowViewModel.RightCell = new CustomizeItemViewModel { IsVisible = false };

        return customizeRowViewModel;
    }
    
}
