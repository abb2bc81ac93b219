/*
 * Wraps an ExpandedModifierGroup as the view model for one group of modifier options inside a
 * customization group and recipe. It tracks whether the group is selected, whether it counts
 * toward price and nutrition, which modifier is the default and which is selected. The constructor
 * sets the group's own flags first and builds the child ModifierViewModels last, because each
 * child reads those flags when it is created. After construction, children write back through
 * IsSelected and SelectedModifierViewModel, whose setter flips IsSelected on the old and new
 * child. Indexes finds the default and selected positions in the list, and IsWhatasized uses them
 * to move the selection one step past the default or back onto it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Util;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

public class ModifierGroupViewModel : BaseItemViewModel, IModifierGroupInfo
{
    #region Fields

    private readonly ExpandedModifierGroup modifierGroup;
    private bool isSelected;
    private RecipeViewModel linkedRecipeViewModel;
    private ModifierViewModel selectedModifierViewModel;
    private List<ICustomizationSubGroupInfo> customizationSubGroups;

    #endregion

    #region Constructors

    public CustomizationGroupViewModel CustomizationGroupViewModel { get; }

    public RecipeViewModel RecipeViewModel { get; }

    public List<ModifierViewModel> ModifierViewModels { get; private set; }

    private ModifierGroupViewModel()
    {
        ModifierViewModels = [];
    }

    public ModifierGroupViewModel(ExpandedModifierGroup modifierGroup, CustomizationGroupViewModel customizationGroupViewModel, RecipeViewModel recipeViewModel) :
        this()
    {
        this.modifierGroup = modifierGroup;
        CustomizationGroupViewModel = customizationGroupViewModel;
        RecipeViewModel = recipeViewModel;
        // In a non-overridable WithIncluded group the group stays unselected, and the DTO default
        // reaches only IncludedInPriceOrNutrition; using the IsSelected setter here would turn on
        // both flags.
        if (customizationGroupViewModel.GroupType == CustomizationGroupType.WithIncluded && !customizationGroupViewModel.CanOverride)
        {
            //Default value for 'Included' group
            isSelected = false;
            IncludedInPriceOrNutrition = modifierGroup?.IsDefaultSelected ?? false;
        }
        else
        {
            IsSelected = modifierGroup?.IsDefaultSelected ?? false;
        }

        // This must run after the flags above, since each ModifierViewModel constructor reads this
        // group's IsSelected and IncludedInPriceOrNutrition to set its own starting state.
        CreateModifierViewModels();
    }

    #endregion

    #region Properties

    public string Slug => modifierGroup?.Slug;

    public string DisplayText => modifierGroup?.DisplayText;

    public string Description => modifierGroup?.Description;

    public string ImageUrl => modifierGroup?.ImageUrl;

    public string SubTitle => modifierGroup?.SubTitle;

    public int SortIndex => modifierGroup?.SortIndex ?? -1;

    public SelectionControl? SelectionControl => modifierGroup?.SelectionControl;

    public bool IsRequired => modifierGroup?.IsRequired ?? false;

    public bool IsWhatasizable => modifierGroup?.WhatASizable ?? false;

    public Availability Availability => modifierGroup?.Availability;

    public TimeSpan? ServeStartTime => modifierGroup?.ServeStartTime;

    public TimeSpan? ServeEndTime => modifierGroup?.ServeEndTime;

    public bool LinkedRecipeIncludeUpsell => modifierGroup?.LinkedRecipeIncludeUpsell ?? false;

    #endregion

    #region IModifierGroupInfo Properties

    /// <summary>
    /// Unlike the other wrappers this has no null check, so it needs a non-null modifierGroup.
    /// </summary>
    public int Id => modifierGroup.Id;

    public bool IsDefaultSelected => modifierGroup?.IsDefaultSelected ?? false;

    // IMPORTANT: Avoid using this property. Use IsDefaultSelected instead.
    // This property name is misleading - it indicates whether this modifier group is the default selected one,
    // NOT whether a specific modifier within this group being selected by default.
    // This property exist only for compatibility to extension methods because can not
    // change IsDefaultSelected in current version of API.
    public bool IsSelectedByDefault => IsDefaultSelected;

    public IModifierInfo DefaultModifier => DefaultModifierViewModel;

    /// <summary>
    /// Falls back to the default modifier, so after the selection is cleared, IModifierInfo callers
    /// still see the default.
    /// </summary>
    public IModifierInfo SelectedModifier => SelectedModifierViewModel ?? DefaultModifierViewModel;

    public bool IsSelected
    {
        get => isSelected;
        // Selecting or deselecting the group also sets IncludedInPriceOrNutrition to the same
        // value; in this class only the constructor's WithIncluded branch sets the two apart.
        set
        {
            isSelected = value;
            IncludedInPriceOrNutrition = value;
        }
    }

    public bool IncludedInPriceOrNutrition { get; set; }

    public IEnumerable<IModifierInfo> Modifiers => ModifierViewModels;

    public int? LinkedRecipeId => modifierGroup?.LinkedRecipeId;

    public bool HasLinkedRecipe => LinkedRecipeId != null;

    public IRecipeInfo GetLinkedRecipe()
    {
        return null;
    }

    #endregion

    #region Public Properties

    public ModifierViewModel DefaultModifierViewModel { get; private set; }

    public ModifierViewModel WhatASizableModifierViewModel { get; set; }

    public ModifierViewModel SelectedModifierViewModel
    {
        get => selectedModifierViewModel;
        // The field is assigned last. Flipping IsSelected on the children runs their
        // OnIsSelectedChanged handlers, which can call this setter again with null or with the new
        // value. Recursion stops because the generated IsSelected setter fires only when the value
        // actually changes, and the outer call then stores the final value.
        set
        {
            if (selectedModifierViewModel != null)
            {
                selectedModifierViewModel.IsSelected = false;
            }

            if (value != null)
            {
                value.IsSelected = true;
            }

            selectedModifierViewModel = value;
        }
    }

    /// <summary>
    /// Builds a new range object on every read.
    /// </summary>
    public TimeSpanRange ServeTime => new TimeSpanRange
    {
        StartTime = ServeStartTime,
        EndTime = ServeEndTime
    };

    public ModifierGroupIndex Indexes
    {
        get
        {
            // For an empty list MaxIndex is -1. Default and selected indexes stay null when their
            // id is not in the list, which includes the -1 used when there is no default.
            ModifierGroupIndex indexes = new() { MinIndex = 0, MaxIndex = ModifierViewModels.Count - 1 };
            int defaultModifierId = DefaultModifierId;
            // With nothing selected, SelectedModifier returns the default, so both indexes land on
            // the same position.
            int selectedModifierId = SelectedModifier?.Id ?? -1;
            for (int i = 0; i < ModifierViewModels.Count; i++)
            {
                ModifierViewModel modifierViewModel = ModifierViewModels[i];
                if (modifierViewModel.Id == defaultModifierId)
                {
                    indexes.DefaultModifierIndex = i;
                }

                if (modifierViewModel.Id == selectedModifierId)
                {
                    indexes.SelectedModifierIndex = i;
                }

                // Example: ids [10, 11, 12] with default 10 and selected 12 give
                // DefaultModifierIndex 0 and SelectedModifierIndex 2, and the loop stops at i = 2.
                if (indexes.SelectedModifierIndex != null && indexes.DefaultModifierIndex != null)
                {
                    break;
                }
            }

            return indexes;
        }
    }

    public bool IsWhatasizeAvailable => IsWhatasizable && IsSelected;

    public bool IsWhatasized
    {
        get
        {
            if (IsWhatasizable && IsSelected)
            {
                ModifierGroupIndex indexes = Indexes;
                // This is a lifted comparison, so it is false when either index is null. With
                // default 0 and selected 2 it is true; with both at 0 it is false.
                return indexes.SelectedModifierIndex > indexes.DefaultModifierIndex;
            }

            return false;
        }
        set
        {
            if (IsWhatasizable && IsSelected)
            {
                ModifierGroupIndex indexes = Indexes;
                // Nothing changes unless the group is whatasizable, selected, and both positions
                // were found.
                if (indexes.SelectedModifierIndex != null && indexes.DefaultModifierIndex != null)
                {
                    if (value)
                    {
                        int index = indexes.DefaultModifierIndex.Value + 1;
                        // Moves only when the selection is at or before the default and the next
                        // slot passes ValidIndex. Example: default 1, selected 1 selects index 2;
                        // a selection already at 3 is left alone.
                        if (indexes.SelectedModifierIndex <= indexes.DefaultModifierIndex && indexes.ValidIndex(index))
                        {
                            SelectedModifierViewModel = ModifierViewModels[index];
                        }
                    }
                    else
                    {
                        int newIndex = indexes.DefaultModifierIndex.Value;
                        // Turning it off puts the selection back on the default position whenever
                        // it currently sits anywhere else.
                        if (indexes.SelectedModifierIndex != indexes.DefaultModifierIndex && indexes.ValidIndex(newIndex))
                        {
                            SelectedModifierViewModel = ModifierViewModels[newIndex];
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region Public Members

    public ModifierViewModel GetDefaultModifierViewModel()
    {
        return DefaultModifierViewModel;
    }

    public int DefaultModifierId
    {
        get
        {
            if (DefaultModifierViewModel != null)
            {
                return DefaultModifierViewModel.Id;
            }

            return -1;
        }
    }

    public List<ICustomizationSubGroupInfo> CustomizationSubGroups
    {
        get
        {
            // The list is built once on first read and cached, so later changes to the
            // customization group's sub-groups are not picked up. It is empty when none list this
            // group's Id.
            if (customizationSubGroups == null)
            {
                customizationSubGroups = [];

                if (CustomizationGroupViewModel?.CustomizationSubGroups?.Any() == true)
                {
                    customizationSubGroups.AddRange(from subGroup in CustomizationGroupViewModel?.CustomizationSubGroups where subGroup.ModifierGroupIds.Contains(Id) select subGroup);
                }
            }

            return customizationSubGroups;
        }
    }

    public bool IsCustomizationSubGroupSibling(ModifierGroupViewModel modifierGroupViewModel)
    {
        // A group is never its own sibling, and a null argument gives false.
        if (modifierGroupViewModel == null || modifierGroupViewModel.Id == Id)
        {
            return false;
        }

        // Both groups need non-null CustomizationGroupViewModels. Groups under different
        // customization groups are never siblings, even if a sub-group lists both ids.
        if (modifierGroupViewModel.CustomizationGroupViewModel.Id != CustomizationGroupViewModel.Id)
        {
            return false;
        }

        // Siblings share at least one of this group's sub-groups that lists the other group's Id.
        foreach (ICustomizationSubGroupInfo subGroup in CustomizationSubGroups)
        {
            if (subGroup.ModifierGroupIds.Contains(modifierGroupViewModel.Id))
            {
                return true;
            }
        }

        return false;
    }

    #endregion

    #region Helpers

    private void CreateModifierViewModels()
    {
        ModifierViewModels.Clear();

        // With no modifiers the list stays empty and DefaultModifierViewModel stays null.
        if (modifierGroup?.Modifiers?.Any() != true)
        {
            return;
        }

        ExpanderOrderModifier? defaultModifier = modifierGroup?.Modifiers?.FirstOrDefault(p => p.IsDefaultSelected);

        // If no modifier is flagged as default, no view models are created at all.
        if (defaultModifier != null)
        {
            int defaultModifierQty = defaultModifier.EffectiveQuantity();
            foreach (ExpanderOrderModifier modifier in modifierGroup?.Modifiers)
            {
                ModifierViewModel modifierViewModel = new(modifier, this, CustomizationGroupViewModel, RecipeViewModel);

                if (modifierViewModel.IsDefaultSelected)
                {
                    DefaultModifierViewModel = modifierViewModel;
                    // Writes the field rather than the property, so no IsSelected changes are
                    // pushed to the children while building.
                    selectedModifierViewModel = modifierViewModel;
                }

                // When the group is default-selected, options whose effective quantity is below
                // the default's are dropped. Example: with a default quantity of 2, a quantity-1
                // option is skipped and a quantity-3 option is kept. The default itself always
                // passes this check.
                if (!IsDefaultSelected || modifier.EffectiveQuantity() >= defaultModifierQty)
                {
                    ModifierViewModels.Add(modifierViewModel);
                }
            }
        }
    }

    private void UpdateDefaultModifier()
    {
        ModifierViewModel svm = ModifierViewModels?.FirstOrDefault(x => x.Id == DefaultModifierId);
        svm.IsSelected = true;
        SelectedModifierViewModel = svm;
    }

    private bool ContainsParentLinkedRecipeId(int recipeId)
    {
        RecipeViewModel rvm = RecipeViewModel;
        while (rvm != null)
        {
            if (rvm.IsLinkedRecipe)
            {
                if (recipeId == rvm.Id || recipeId == rvm.ParentRecipeId)
                {
                    return true;
                }
                rvm = rvm.LinkedRecipeSettings?.SourceModifierGroup?.RecipeViewModel;
            }
            else
            {
                rvm = null;
            }
        }

        return false;
    }

    #endregion
}
