/*
 * View-model for one cell of a customization screen. A cell stands for either one modifier or a
 * whole modifier group, depending on which constructor builds it. It copies text, image and
 * selection state from the linked models into observable display flags, and pushes the cell's own
 * selection changes back into those models. After a change, UpdateSelections trims quantities in
 * dynamic-text groups and refreshes sibling subgroup cells. Two protected flags stop cells that
 * code updates from starting the same cascade again.
 */
using System.Collections.Generic;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Templates;

public partial class CustomizeItemViewModel : BaseViewModel
{
    [ObservableProperty]
    private bool? isCellSelected;

    [ObservableProperty]
    private int customizaGroupId;

    [ObservableProperty]
    private string imageUrl;

    [ObservableProperty]
    private string title;

    [ObservableProperty]
    private string subTitle;

    [ObservableProperty]
    private string modiferTitle;

    [ObservableProperty]
    private string summaryDescription;

    [ObservableProperty]
    private bool isExcluded;

    [ObservableProperty]
    private bool isHighlighted;

    [ObservableProperty]
    private bool isSelected;

    [ObservableProperty]
    private bool isVisible;

    [ObservableProperty]
    private bool showCloseButton;

    [ObservableProperty]
    private bool isDefaultSelected;

    [ObservableProperty]
    private bool isRequired;

    [ObservableProperty]
    private bool hasNoneSelection;

    [ObservableProperty]
    private CustomizeGroupType customizaGroupType;

    [ObservableProperty]
    private bool showCheckArrow;

    [ObservableProperty]
    private bool isRadioButton;

    [ObservableProperty]
    private bool isMultiSelect;

    [ObservableProperty]
    private bool showCustomizeButton;

    [ObservableProperty]
    private bool hasSliderOrStepperControl;

    [ObservableProperty]
    private int totalModiferCount;

    [ObservableProperty]
    private bool isDisabled;

    [ObservableProperty]
    private int? linkedRecipeId;

    [ObservableProperty]
    private int selectedIndex;

    [ObservableProperty]
    private int? maxIndex;

    public int Index { get; set; }

    public CustomizeRowViewModel CustomizeRow { get; set; }

    public ModifierViewModel ModifierViewModel { get; private set; }

    public ModifierGroupViewModel ModifierGroupViewModel { get; private set; }

    public CustomizationGroupViewModel CustomizationGroupViewModel { get; private set; }

    /// <summary>
    /// Leaves every property at its default, so the cell starts hidden and has no linked models.
    /// </summary>
    public CustomizeItemViewModel()
    {
    }

    /// <summary>
    /// Builds a cell for a single modifier; the modifier group and customization group are reached
    /// through the modifier.
    /// </summary>
    public CustomizeItemViewModel(CustomizeRowViewModel customizeRow, ModifierViewModel modifierViewModel)
    {
        IsVisible = true;

        CustomizeRow = customizeRow;
        ModifierViewModel = modifierViewModel;
        ModifierGroupViewModel = ModifierViewModel?.ModifierGroupViewModel;
        CustomizationGroupViewModel = ModifierGroupViewModel?.CustomizationGroupViewModel;

        Title = ModifierViewModel?.DisplayText;
        SubTitle = ModifierViewModel?.SubTitleDisplayText;
        SummaryDescription = ModifierViewModel?.SummaryDescriptionDefault;
        ModiferTitle = ModifierViewModel?.DisplayText;
        ImageUrl = ModifierViewModel?.ImageUrl?.GetFullImageUrl(AppSettings.FoodImageBaseUrl);
        IsDefaultSelected = ModifierViewModel?.IsDefaultSelected ?? false;
        IsRequired = ModifierViewModel?.ModifierGroupViewModel?.IsRequired ?? false;

        // IsDisabled is never set during construction, so it is still false here. The close button
        // is offered only for a default-selected modifier in a multi-select group that is not
        // required.
        if ((ModifierViewModel?.IsDefaultSelected ?? false) &&
            (CustomizationGroupViewModel?.IsMultiSelect ?? false) &&
            !IsDisabled &&
            !IsRequired)
        {
            ShowCloseButton = true;
        }

        // The cell's selection and highlight both start from the modifier's current IsSelected.
        var isSelected = ModifierViewModel.IsSelected && !IsDisabled;
        IsSelected = isSelected;
        IsHighlighted = isSelected;

        LinkedRecipeId = ModifierGroupViewModel.LinkedRecipeId;
        IsRadioButton = ModifierGroupViewModel?.IsRadioButtonsModifierGroup() ?? false;
        IsMultiSelect = ModifierGroupViewModel?.CustomizationGroupViewModel.IsMultiSelect ?? false;

        // A required cell always shows the check arrow, whether or not it is selected.
        ShowCheckArrow = (isSelected &&
                          IsRadioButton) ||
                         IsRequired;

        // The customize button appears for a selected modifier that takes special instructions, or
        // whenever a linked recipe exists.
        ShowCustomizeButton = ((ModifierViewModel?.HasSpecialInstructions ?? false) && IsSelected) || this.HasLinkedRecipe();
        HasSliderOrStepperControl = this.HasStepperControl();

        // Falls back to -1 when the extension returns no list, so the UI can tell "no list" apart
        // from an empty one.
        TotalModiferCount = this.GetCurrentItemAllModifierViewModels()?.Count ?? -1;
    }

    /// <summary>
    /// Selects or clears a multi-select cell together with its modifier.
    /// </summary>
    public void UpdateMultiSelectItemSelection(bool isSelected)
    {
        ModifierViewModel.IsSelected = isSelected;
        // The model is updated before the cell flags, so any change handlers on the modifier see
        // the new value first.
        UpdateSelectionItem(isSelected);
    }

    /// <summary>
    /// Selects or clears a single-select cell: a radio cell with its modifier, any other with its modifier group.
    /// </summary>
    public void UpdateNonMultiSelectItem(bool isSelected)
    {
        if (IsRadioButton)
        {
            ModifierViewModel.IsSelected = isSelected;
        }
        else
        {
            // A non-radio single-select cell represents the whole group, so the group's flag is
            // changed rather than a single modifier's.
            ModifierGroupViewModel.IsSelected = isSelected;
        }

        UpdateSelectionItem(isSelected);
    }

    /// <summary>
    /// False when the multi-select group already holds MaxSelection items or the modifier would exceed the group's maximum quantity.
    /// </summary>
    public bool CanSelectTheItem()
    {
        var group = CustomizationGroupViewModel;
        // The limit applies only to a cell that is not yet selected, and only when MaxSelection is
        // below the number of groups. For example, with MaxSelection 2 among 5 groups and 2
        // already selected, this returns false.
        if (!IsSelected && group is not null && group.MaxSelection < group.ModifierGroupViewModels.Count
            && group.ModifierGroupViewModels.Count(x => x.IsSelected) >= group.MaxSelection)
        {
            return false;
        }

        // With no modifier linked, selection is allowed.
        return ModifierViewModel?.CanSelectModifier ?? true;
    }

    /// <summary>
    /// Shows the cell selected or not: highlight, check arrow (single choice) or close button (multi-select).
    /// </summary>
    public void UpdateSelectionItem(bool isSelected)
    {
        IsSelected = isSelected;
        IsHighlighted = isSelected;
        // The same rules as the modifier constructor apply, so a required cell keeps its check
        // arrow and never shows a close button.
        ShowCheckArrow = (isSelected && IsRadioButton) || IsRequired;
        ShowCloseButton = isSelected && IsMultiSelect && !IsDisabled && !IsRequired;
    }

    /// <summary>
    /// Tries the group's screen number, then the modifier's, and defaults to screen 1.
    /// </summary>
    public int ScreenNumber => ModifierGroupViewModel?.CustomizationGroupViewModel?.ScreenNumber ??
                               ModifierViewModel?.CustomizationGroupViewModel?.ScreenNumber ?? 1;

    /// <summary>
    /// Builds a cell that stands for a whole modifier group and shows whichever of its modifiers is
    /// current.
    /// </summary>
    public CustomizeItemViewModel(CustomizeRowViewModel customizeRow, ModifierGroupViewModel modifierGroupViewModel)
    {
        IsVisible = true;

        CustomizeRow = customizeRow;
        ModifierGroupViewModel = modifierGroupViewModel;
        CustomizationGroupViewModel = ModifierGroupViewModel?.CustomizationGroupViewModel;
        HasNoneSelection = CustomizationGroupViewModel?.HasNoneSelectionGroup ?? false;

        // The modifier is picked in order: the selected modifier, then the group's default, then
        // the last modifier in the list.
        ModifierViewModel = ModifierGroupViewModel.SelectedModifierViewModel;
        ModifierViewModel ??= ModifierGroupViewModel?.GetDefaultModifierViewModel();
        ModifierViewModel ??= ModifierGroupViewModel?.ModifierViewModels?.LastOrDefault();

        Title = ModifierGroupViewModel?.DisplayText;
        ImageUrl = ModifierGroupViewModel?.GetModifierGroupImage(AppSettings.FoodImageBaseUrl);
        IsDefaultSelected = ModifierGroupViewModel?.IsDefaultSelected ?? false;
        IsRequired = ModifierGroupViewModel?.IsRequired ?? false;

        var isSelected = ModifierGroupViewModel.IsSelected && !IsDisabled;

        IsSelected = isSelected;
        IsHighlighted = isSelected;

        LinkedRecipeId = ModifierGroupViewModel.LinkedRecipeId;
        IsRadioButton = ModifierGroupViewModel?.IsRadioButtonsModifierGroup() ?? false;
        IsMultiSelect = ModifierGroupViewModel?.CustomizationGroupViewModel.IsMultiSelect ?? false;

        // These two flags depend on IsMultiSelect in opposite ways, so a selected cell shows
        // either the close button or the check arrow, never both.
        ShowCloseButton = CustomizationGroupViewModel.IsMultiSelect &&
                          !IsDisabled &&
                          ModifierGroupViewModel.IsSelected &&
                          !IsRequired;

        ShowCheckArrow = !CustomizationGroupViewModel.IsMultiSelect &&
                         !IsDisabled &&
                         ModifierGroupViewModel.IsSelected &&
                         !IsRequired;

        if (ModifierViewModel is not null)
        {
            SubTitle = ModifierViewModel?.SubTitleDisplayText;
            SummaryDescription = ModifierViewModel?.SummaryDescriptionDefault;
            ModiferTitle = ModifierViewModel?.DisplayText;

            ShowCustomizeButton = ((ModifierViewModel?.HasSpecialInstructions ?? false) && IsSelected) || this.HasLinkedRecipe();
            HasSliderOrStepperControl = this.HasStepperControl();

            HasSliderOrStepperControl = this.HasStepperControl();

            // Raising the flag makes any UpdateSelections triggered while SelectedIndex is set
            // return early, so building a cell cannot cascade into other cells.
            suppressUpdateSelections = true;
            var index = ModifierGroupViewModel.ModifierViewModels.FindIndex(m => m.Id == ModifierViewModel.Id);

            // If the modifier is not found in the group's list, SelectedIndex keeps its default of
            // 0.
            if (index >= 0)
            {
                SelectedIndex = index;
            }

            suppressUpdateSelections = false;
        }
    }

    /// <summary>
    /// Set on this cell or on another cell while code changes it, so that cell's UpdateSelections
    /// returns immediately and does not cascade.
    /// </summary>
    protected bool suppressUpdateSelections;
    /// <summary>
    /// Set while RefreshSelection copies model state into the cell, so OnIsSelectedChanged does not
    /// write that state back into the modifier.
    /// </summary>
    protected bool suppressIsSelectedChanged;

    /// <summary>
    /// Runs after a selection change has reached the models, and brings the rest of the screen into
    /// line with it.
    /// </summary>
    private void UpdateSelections(SelectionActionType selectionActionType)
    {
        var excludeCurrentGroup = false;

        switch (selectionActionType)
        {
            case SelectionActionType.Click:
            case SelectionActionType.Code:
                // Click and Code keep the current group out of the trimming below, so the cell the
                // user just changed is not stepped down; any other action type leaves it eligible.
                excludeCurrentGroup = true;
                break;
        }

        if (suppressUpdateSelections)
        {
            return;
        }

        if (this.ModifierGroupViewModel?.CustomizationGroupViewModel is not null)
        {
            var modifierGroup = this.ModifierGroupViewModel;
            var customizationGroup = modifierGroup.CustomizationGroupViewModel;

            // For groups whose display text depends on the selection, quantities are trimmed
            // across the header's cells and then the header title is refreshed.
            if (customizationGroup.HasDynamicDisplayText && this.CustomizeRow?.Header?.HeaderRow is not null)
            {
                var headerRow = this.CustomizeRow.Header?.HeaderRow;

                var cells = this.CustomizeRow.Header
                    .GetCells()
                    .Where(c => c.ModifierGroupViewModel is not null)
                    .ToList();

                UpdateQuantitiesBelowMax(cells, customizationGroup, modifierGroup, excludeCurrentGroup);

                headerRow.Title = customizationGroup.DisplayText;
            }

            if (this.ModifierGroupViewModel?.CustomizationSubGroups?.Any() ?? false)
            {
                var recipe = this.ModifierGroupViewModel?.CustomizationGroupViewModel?.RecipeViewModel;

                if (recipe != null)
                {
                    var allCustomizeRows = recipe.GetAllCustomizeRowViewModels();
                    foreach (var customizeRow in allCustomizeRows)
                    {
                        var cells = customizeRow.GetCells();

                        foreach (var cell in cells)
                        {
                            // Only sibling subgroup cells that have a selected or default modifier
                            // are refreshed. Each one is suppressed so its own UpdateSelections
                            // does not start this walk again.
                            if (cell.ModifierGroupViewModel is not null &&
                                (cell.ModifierGroupViewModel.SelectedModifierViewModel ??
                                 cell.ModifierGroupViewModel.DefaultModifierViewModel) is not null &&
                                this.ModifierGroupViewModel.IsCustomizationSubGroupSibling(cell.ModifierGroupViewModel))
                            {
                                cell.suppressUpdateSelections = true;
                                cell.UpdatePriceAndCalories(
                                    cell.ModifierGroupViewModel.SelectedModifierViewModel ??
                                    cell.ModifierGroupViewModel.DefaultModifierViewModel,
                                    SelectionActionType.Code);
                                cell.suppressUpdateSelections = false;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Repeatedly picks the selected cell with the largest EffectiveQuantity and moves its choice
    /// one step lower in the modifier list, as long as SelectedQuantity exceeds MaximumQuantity.
    /// </summary>
    private void UpdateQuantitiesBelowMax(List<CustomizeItemViewModel> cells,
        CustomizationGroupViewModel customizationGroup,
        ModifierGroupViewModel modifierGroup,
        bool excludeCurrentGroup)
    {
        if (customizationGroup.MaximumQuantity.HasValue)
        {
            // The loop ends when the quantity drops to the maximum, or when the leading cell has
            // no selected modifier or is already at index 0. For example, with a maximum of 4 and
            // 5 selected, a cell at index 2 is stepped to index 1.
            while (customizationGroup.SelectedQuantity > customizationGroup.MaximumQuantity.Value)
            {
                var maxSelection = cells
                    .Where(c => c.ModifierGroupViewModel.IsSelected &&
                                (!excludeCurrentGroup || c.ModifierGroupViewModel != modifierGroup))
                    .OrderByDescending(p => p.ModifierGroupViewModel.SelectedModifierViewModel?.EffectiveQuantity ?? 0)
                    .FirstOrDefault();

                if (maxSelection?.ModifierGroupViewModel.SelectedModifierViewModel is not null)
                {
                    var currentModifierIndex = maxSelection.ModifierGroupViewModel.Modifiers
                        .FindIndex(p => maxSelection.ModifierGroupViewModel.SelectedModifier == p);

                    if (currentModifierIndex > 0)
                    {
                        // The stepped cell is suppressed so that its own price update does not
                        // re-enter this trimming.
                        maxSelection.suppressUpdateSelections = true;

                        var newModifier = maxSelection.ModifierGroupViewModel.ModifierViewModels[currentModifierIndex - 1];
                        // The cell is pointed at the new modifier before its price and index are
                        // refreshed, so those updates use the new choice.
                        maxSelection.IsSelectedChangedFor(newModifier, true);
                        maxSelection.UpdatePriceAndCalories(newModifier, SelectionActionType.Code);
                        maxSelection.SelectedIndex = currentModifierIndex - 1;

                        maxSelection.suppressUpdateSelections = false;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            // Every cell gets a new MaxIndex after trimming, including cells that were not
            // stepped.
            foreach (var cell in cells)
            {
                cell.MaxIndex = GetMaxIndex(cell);
            }
        }
    }

    /// <summary>
    /// Walks the modifiers from the end. It returns the highest selectable index, but only if at
    /// least one modifier after it cannot be selected. It returns null for an unselected cell, when
    /// the last modifier is selectable, or when none are selectable. For example, with four
    /// modifiers where only index 1 is selectable, it returns 1.
    /// </summary>
    private int? GetMaxIndex(CustomizeItemViewModel cell)
    {
        if (cell.IsSelected)
        {
            var next = false;

            for (var i = cell.ModifierGroupViewModel.ModifierViewModels.Count - 1; i >= 0; i--)
            {
                if (cell.ModifierGroupViewModel.ModifierViewModels[i].CanSelectModifier)
                {
                    if (next)
                    {
                        return i;
                    }

                    break;
                }

                next = true;
            }
        }

        return null;
    }

    public void IsSelectedChangedFor(ModifierViewModel modifierViewModel, bool value)
    {
        // The modifier's hook runs with the inverted value before IsSelected is written, and only
        // then does the cell adopt this modifier.
        modifierViewModel.IsSelectedChangedForSelectedModifier(!value);
        modifierViewModel.IsSelected = value;
        ModifierViewModel = modifierViewModel;
    }

    /// <summary>
    /// Copies the model's current state into the cell. Both flags are raised so that the copy
    /// neither writes back into the modifier nor cascades into other cells.
    /// </summary>
    public void RefreshSelection()
    {
        if (ModifierGroupViewModel is not null)
        {
            suppressUpdateSelections = true;
            suppressIsSelectedChanged = true;

            var updated = false;
            var index = ModifierGroupViewModel.ModifierViewModels.FindIndex(m => m.IsSelected);

            if (this.IsSelected != this.ModifierGroupViewModel.IsSelected)
            {
                this.IsSelected = this.ModifierGroupViewModel.IsSelected;
                updated = true;
            }

            // The index follows the model only while the group is selected, so a cleared group
            // keeps its last index.
            if (index >= 0 &&
                index != SelectedIndex &&
                this.ModifierGroupViewModel.IsSelected)
            {
                SelectedIndex = index;
                updated = true;
            }

            // Falls back to the default modifier when the group has no selected one.
            var newModifierViewModel = ModifierGroupViewModel.SelectedModifierViewModel ??
                                       ModifierGroupViewModel.DefaultModifierViewModel;

            if (this.ModifierViewModel != newModifierViewModel)
            {
                ModifierViewModel = newModifierViewModel;
                updated = true;
            }

            // Display and price refresh only when something actually differed, so calling this
            // repeatedly with no model change does nothing.
            if (updated)
            {
                this.UpdateSelectionItem(this.ModifierGroupViewModel.IsSelected);
                if (newModifierViewModel is not null)
                {
                    UpdatePriceAndCalories(newModifierViewModel, SelectionActionType.Code);
                }
            }

            suppressUpdateSelections = false;
            suppressIsSelectedChanged = false;
        }
        else if (this.ModifierViewModel is not null &&
                 this.IsSelected != this.ModifierViewModel.IsSelected)
        {
            suppressUpdateSelections = true;
            suppressIsSelectedChanged = true;

            this.IsSelected = this.ModifierViewModel.IsSelected;
            this.UpdateSelectionItem(this.ModifierViewModel.IsSelected);
            UpdatePriceAndCalories(this.ModifierViewModel, SelectionActionType.Code);

            suppressUpdateSelections = false;
            suppressIsSelectedChanged = false;
        }
    }

    /// <summary>
    /// Can set ModifierViewModel to null when the group has no default; the caller in
    /// OnIsSelectedChanged restores the previous modifier in that case.
    /// </summary>
    public void SetDefaultModifier()
    {
        this.ModifierViewModel = this.ModifierGroupViewModel.GetDefaultModifierViewModel();
    }

    /// <summary>
    /// Refreshes the subtitle from the given modifier, then passes the change on to the modifier
    /// and to UpdateSelections.
    /// </summary>
    public void UpdatePriceAndCalories(ModifierViewModel modifierViewModel, SelectionActionType selectionActionType)
    {
        SubTitle = modifierViewModel.SubTitleDisplayText;
        OnChangedSelectedItem(modifierViewModel, selectionActionType);
    }

    public void OnChangedSelectedItem(ModifierViewModel modifierViewModel, SelectionActionType selectionActionType)
    {
        modifierViewModel.OnChangedSelectedItem();
        this.UpdateSelections(selectionActionType);
    }

    /// <summary>
    /// Generated hook that runs whenever IsSelected changes. It does nothing while RefreshSelection
    /// is syncing or when no modifier is linked.
    /// </summary>
    partial void OnIsSelectedChanged(bool value)
    {
        if (suppressIsSelectedChanged)
        {
            return;
        }

        if (ModifierViewModel is null)
        {
            return;
        }

        ModifierViewModel.IsSelected = value;

        // On deselection, the linked recipe is dropped. A non-radio cell then reverts to the
        // group's default modifier, and the modifier the cell ends up showing is marked
        // unselected.
        if (!value)
        {
            ModifierViewModel.LinkedRecipeViewModel = null;

            if (!ModifierGroupViewModel.IsRadioButtonsModifierGroup())
            {
                var previousModifierViewModel = ModifierViewModel;
                SetDefaultModifier();
                ModifierViewModel ??= previousModifierViewModel;
            }

            // Uses the modifier chosen just above, which is either the default or the previous
            // one, so the subtitle matches what the cell now shows.
            UpdatePriceAndCalories(ModifierViewModel, SelectionActionType.Code);

            ModifierViewModel.IsSelected = false;

            UpdateSelections(SelectionActionType.Code);
        }
    }
}
