using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.Models;

public static class CustomizationSubGroupModifiers
{
    /// <summary>
    /// The units selected in the modifier group, split by its sub-group: the sub-group's quantity
    /// is used up by its groups in the customization group's order. None when nothing is selected.
    /// </summary>
    public static CustomizationSubGroupModifier GetSubGroupModifier(RecipeViewModel recipe,
        CustomizationGroupViewModel customizationGroup, ModifierGroupViewModel modifierGroup)
    {
        var selected = modifierGroup.SelectedModifierViewModel;
        if (selected == null)
        {
            return null;
        }

        var subGroup = modifierGroup.CustomizationSubGroups.OfType<CustomizationSubGroup>().FirstOrDefault();
        var usedBefore = customizationGroup.ModifierGroupViewModels
            .TakeWhile(g => g != modifierGroup)
            .Where(g => subGroup?.ModifierGroupIds?.Contains(g.Id) == true && g.SelectedModifierViewModel != null)
            .Sum(g => g.SelectedModifierViewModel.EffectiveQuantity);
        var included = Math.Clamp((subGroup?.Quantity ?? 0) - usedBefore, 0, selected.EffectiveQuantity);

        return new CustomizationSubGroupModifier
        {
            IncludedQuantity = included,
            ExtraQuantity = selected.EffectiveQuantity - included
        };
    }
}
