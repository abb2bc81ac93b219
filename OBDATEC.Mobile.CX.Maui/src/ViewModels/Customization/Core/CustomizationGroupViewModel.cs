/*
 * Wraps one customization group DTO for the UI, together with the recipe view model it belongs to.
 * The constructor stores both, flags whether the display text has `%` tokens and whether minimum
 * or maximum quantity rules apply, then builds one child modifier group view model per DTO
 * modifier group. While building the children it records group-wide traits such as whatasizable,
 * required, default-selected and radio. Most properties read the DTO and fall back to -1, false or
 * null when it is absent. `IsValid`, `SelectedQuantity`, `BasePrice` and token-filled display text
 * are recomputed on each read from the children's current selection state.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core
{
    public class CustomizationGroupViewModel : BaseItemViewModel, ICustomizationGroupInfo
    {
        private readonly ExpandedCustomizationGroup customizationGroup;
        private readonly RecipeViewModel recipeViewModel;

        public List<ModifierGroupViewModel> ModifierGroupViewModels { get; private set; }

        public bool IsWhatasizable { get; private set; }
        public bool HasRequiredModifierGroup { get; private set; }
        public bool HasDefaultModifierGroup { get; private set; }
        public bool HasRadioButtonModifierGroup { get; private set; }

        private CustomizationGroupViewModel()
        {
            ModifierGroupViewModels = new List<ModifierGroupViewModel>();
        }

        public CustomizationGroupViewModel(ExpandedCustomizationGroup customizationGroup, RecipeViewModel recipeViewModel, MealBuilderComponent mealBuilderComponent) : this()
        {
            this.customizationGroup = customizationGroup;
            this.recipeViewModel = recipeViewModel;
            // Any `%` in the display text marks it for token replacement on every `DisplayText`
            // read; a null group or text yields false.
            HasDynamicDisplayText = this.customizationGroup?.DisplayText?.Contains("%") ?? false;
            // This runs after the DTO field is assigned because `MinimumQuantity` and
            // `MaximumQuantity` read it; either bound alone is enough to set the flag.
            HasConditionalValidity = MinimumQuantity.HasValue || MaximumQuantity.HasValue;
            MealBuilderComponent = mealBuilderComponent;
            // Children are built last, so `MealBuilderComponent` and the recipe view model are
            // already assigned when each child receives this group.
            CreateModifierGroupViewModels();
        }

        public RecipeViewModel RecipeViewModel => recipeViewModel;

        /// <inheritdoc />
        public string Slug => customizationGroup?.Slug;

        /// <inheritdoc />
        public string Name => customizationGroup?.Name;

        /// <inheritdoc />
        public string DisplayText => HasDynamicDisplayText ? ReplaceDisplayTextTokens(customizationGroup.DisplayText) : customizationGroup?.DisplayText ?? string.Empty;

        /// <inheritdoc />
        public string Description => customizationGroup?.Description;

        /// <inheritdoc />
        public string ImageUrl => customizationGroup?.ImageUrl;

        /// <inheritdoc />
        public string SubTitle => customizationGroup?.SubTitle;

        /// <inheritdoc />
        public int SortIndex => customizationGroup?.SortIndex ?? -1;

        /// <inheritdoc />
        public bool IsRequired
        {
            get
            {
                // Checks run in order: any required child group makes the whole group required. A
                // multi-select group is required only when its minimum is above zero, so a minimum
                // of 0 or no minimum gives false and a minimum of 2 gives true. A single-select
                // group is required unless it offers a none choice.
                if (HasRequiredModifierGroup)
                {
                    return true;
                }

                if (IsMultiSelect)
                {
                    if (MinimumQuantity.HasValue)
                    {
                        return MinimumQuantity.Value > 0;
                    }

                    return false;
                }

                return !HasNoneSelectionGroup;
            }
        }

        /// <inheritdoc />
        public int ScreenNumber => customizationGroup?.ScreenNumber ?? -1;

        public int MaxSelection => customizationGroup?.MaxSelection ?? -1;

        public bool HasNoneSelectionGroup => customizationGroup?.HasNoneSelectionGroup ?? false;

        public string NoneSelectionGroupName => customizationGroup?.NoneSelectionGroupName;

        public int? MinimumQuantity => customizationGroup?.MinimumQuantity;

        public int? MaximumQuantity => customizationGroup?.MaximumQuantity;

        public bool HasConditionalValidity { get; private set; }

        public bool HasDynamicDisplayText { get; private set; }
        
        public MealBuilderComponent MealBuilderComponent { get; private set; }

        public bool IsValid
        {
            get
            {
                // Explicit bounds take precedence over the multi-select and single-select rules
                // and are inclusive. For example, with a minimum of 1 and a maximum of 3, two
                // selected children with quantities 2 and 2 sum to 4, which is invalid.
                if (this.MinimumQuantity != null || this.MaximumQuantity != null)
                {
                    int sum = this.SelectedQuantity;
                    if ((this.MinimumQuantity == null || (sum >= this.MinimumQuantity.GetValueOrDefault())) && (this.MaximumQuantity == null || (sum <= this.MaximumQuantity.GetValueOrDefault())))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (this.IsMultiSelect)
                {
                    // The count limit is checked only when there are more children than
                    // `MaxSelection`, since fewer children cannot exceed it. For example,
                    // `MaxSelection` 2 with 5 children and 3 selected is invalid.
                    if (this.MaxSelection < this.ModifierGroupViewModels.Count)
                    {
                        return this.ModifierGroupViewModels.Count(x => x.IsSelected) <= this.MaxSelection;
                    }
                    return true;
                }
                else
                {
                    // Single-select whatasize groups are always considered valid.
                    if (GroupType == CustomizationGroupType.whatasize)
                    {
                        return true;
                    }
                    // A single-select group that has a default-selected child needs some child
                    // selected, unless a none choice exists. Without any default child the group
                    // is always valid.
                    if (this.ModifierGroupViewModels.FirstOrDefault(p => p.IsSelectedByDefault) != null)
                    {
                        if (this.ModifierGroupViewModels.Any(x => x.IsSelected))
                        {
                            return true;
                        }
                        if (this.HasNoneSelectionGroup) return true;
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Sums `EffectiveQuantity` of each selected child's selected modifier, so selected
        /// children with 1 and 2 give 3. It is recomputed on each read and used by `IsValid` and
        /// the `%SelectedQuantity%` token.
        /// </summary>
        public int SelectedQuantity
        {
            get
            {
                int sum = 0;
                foreach (var modifierGroupViewModel in ModifierGroupViewModels)
                {
                    if (modifierGroupViewModel.IsSelected)
                    {
                        var selectedModifierViewModel = modifierGroupViewModel.SelectedModifierViewModel;
                        sum += selectedModifierViewModel.EffectiveQuantity;
                    }
                }

                return sum;
            }
        }

        public decimal BasePrice
        {
            get
            {
                // Not cached: the recipe's price calculator is asked each time, and it receives
                // this group as its argument.
                return this.RecipeViewModel.PriceCalculator.GetCustomizationGroupBasePrice(this);
            }
        }

        /// <inheritdoc />
        public int Id => customizationGroup?.Id ?? -1;

        /// <inheritdoc />
        public CustomizationGroupType GroupType => customizationGroup?.Type ?? CustomizationGroupType.simple;

        public bool CanOverride => customizationGroup?.CanOverride ?? false;

        public bool IsUpsell => customizationGroup?.IsUpsell ?? false;

        public bool IsMultiSelect => customizationGroup?.IsMultiSelect ?? false;

        /// <inheritdoc />
        public IEnumerable<ICustomizationSubGroupInfo> CustomizationSubGroups => customizationGroup.CustomizationSubGroups;

        /// <inheritdoc />
        public IEnumerable<IModifierGroupInfo> ModifierGroups => ModifierGroupViewModels;

        public bool DisableCopyCustomizations => customizationGroup?.DisableCopyCustomizations ?? false;

        /// <summary>
        /// Called only from the constructor. Clearing first keeps the list from holding duplicates;
        /// the trait flags are only ever set to true here, never reset.
        /// </summary>
        private void CreateModifierGroupViewModels()
        {
            this.ModifierGroupViewModels.Clear();

            {
                // Each child receives this group and the recipe view model. A trait flag becomes
                // true as soon as any one child has that trait.
                foreach (ExpandedModifierGroup apiModifierGroup in this.customizationGroup.ModifierGroups)
                {
                    ModifierGroupViewModel modifierGroupViewModel = new ModifierGroupViewModel(apiModifierGroup, this, this.recipeViewModel);

                    if (modifierGroupViewModel.IsWhatasizable)
                    {
                        this.IsWhatasizable = true;
                    }

                    if (modifierGroupViewModel.IsRequired)
                    {
                        this.HasRequiredModifierGroup = true;
                    }

                    if (modifierGroupViewModel.IsSelectedByDefault)
                    {
                        this.HasDefaultModifierGroup = true;
                    }

                    // A null selection control is treated as the enum's default value rather than
                    // throwing.
                    if (modifierGroupViewModel.SelectionControl.GetValueOrDefault() == SelectionControl.radio)
                    {
                        this.HasRadioButtonModifierGroup = true;
                    }

                    // Children are kept in the DTO's order.
                    this.ModifierGroupViewModels.Add(modifierGroupViewModel);
                }
            }
        }

        public bool IsWhatasizeAvailable
        {
            get
            {
                // Children are inspected only when a whatasizable child was found at construction.
                // The result is true if any child reports whatasize as available.
                if (this.IsWhatasizable)
                {
                    return this.ModifierGroupViewModels.Any(x => x.IsWhatasizeAvailable);
                }
                return false;
            }
        }

        public bool IsWhatasized
        {
            get
            {
                // Returns the state of the first child that is both whatasizable and selected, or
                // false if there is none.
                if (this.IsWhatasizable)
                {
                    foreach (ModifierGroupViewModel modifierGroupViewModel in this.ModifierGroupViewModels)
                    {
                        if (modifierGroupViewModel.IsWhatasizable)
                        {
                            if (modifierGroupViewModel.IsSelected)
                            {
                                return modifierGroupViewModel.IsWhatasized;
                            }
                        }
                    }
                    return false;
                }
                return false;
            }

            set
            {
                // Writes the value to every selected whatasizable child; when none is selected,
                // the write has no effect.
                if (this.IsWhatasizable)
                {
                    foreach (ModifierGroupViewModel modifierGroupViewModel in this.ModifierGroupViewModels)
                    {
                        if (modifierGroupViewModel.IsWhatasizable)
                        {
                            if (modifierGroupViewModel.IsSelected)
                            {
                                modifierGroupViewModel.IsWhatasized = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the stored display text containing tokens and replaces them with values
        /// to display on the UI.
        /// NOTE: no error checking if the token was present, but value is invalid
        /// </summary>
        private string ReplaceDisplayTextTokens(string displayText)
        {
            // Tokens are replaced in a fixed order and matched case-insensitively. For example,
            // "Choose %minimumquantity% to %MaximumQuantity%" with a minimum of 1 and a maximum of
            // 3 becomes "Choose 1 to 3". `%SubQuantity%` takes the first sub group's quantity, and
            // a missing value becomes an empty string.
            if (!string.IsNullOrEmpty(displayText))
            {
                // Sample: ex. (choices) MinimumQuantity: Choose between %MinimumQuantity% to %MaximumQuantity%. Includes %SubQuantity% per choice.
                displayText = this.ReplaceIfContains(displayText, "%MinimumQuantity%", () => this.customizationGroup.MinimumQuantity, StringComparison.OrdinalIgnoreCase);
                displayText = this.ReplaceIfContains(displayText, "%MaximumQuantity%", () => this.customizationGroup.MaximumQuantity, StringComparison.OrdinalIgnoreCase);
                displayText = this.ReplaceIfContains(displayText, "%SubQuantity%", () => this.customizationGroup.CustomizationSubGroups?.FirstOrDefault()?.Quantity, StringComparison.OrdinalIgnoreCase);
                displayText = this.ReplaceIfContains(displayText, "%SelectedQuantity%", () => this.SelectedQuantity, StringComparison.OrdinalIgnoreCase);
            }
            return displayText;
        }

        private string ReplaceIfContains(string s, string oldValue, Func<object> newValueFactory, StringComparison stringComparison)
        {
            if (!string.IsNullOrEmpty(s) && s.Contains(oldValue, stringComparison))
            {
                // The factory runs only when the token is present, so values such as the
                // `SelectedQuantity` sum are computed only when needed.
                object value = newValueFactory();
                string newStr = string.Empty;
                if (value is string valueStr)
                {
                    newStr = valueStr;
                }
                else if (value != null)
                {
                    // NOTE: to ensure other types... could be string, decimal, and null
                    newStr = value.ToString();
                }
                // Every occurrence of the token is replaced, using the same comparison as the
                // containment check.
                return s.Replace(oldValue, newStr, stringComparison);
            }
            return s;
        }
    }
}
