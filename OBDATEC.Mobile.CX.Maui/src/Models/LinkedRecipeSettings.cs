/*
 * Takes a snapshot of a modifier group's linked-recipe settings at construction. The id, upsell
 * flag, parent recipe type and base price are read once, while the group itself is kept by
 * reference.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class LinkedRecipeSettings
    {
        public ModifierGroupViewModel SourceModifierGroup { get; }
        public int LinkedRecipeId { get; }
        public bool ShouldIncludeUpsell { get; }
        public int ParentRecipeTypeId { get; }
        public decimal BasePrice { get; }

        public LinkedRecipeSettings(ModifierGroupViewModel sourceModifierGroup)
        {
            SourceModifierGroup = sourceModifierGroup;
            // .Value throws InvalidOperationException when LinkedRecipeId is null, so only groups
            // that have a linked recipe can be passed.
            LinkedRecipeId = sourceModifierGroup.LinkedRecipeId.Value;
            ShouldIncludeUpsell = sourceModifierGroup.LinkedRecipeIncludeUpsell;
            ParentRecipeTypeId = sourceModifierGroup.RecipeViewModel.RecipeTypeId;
            BasePrice = sourceModifierGroup.CustomizationGroupViewModel.BasePrice;
        }
    }
}
