/*
 * Wraps an ExpandedSpecialInstruction for customization screens. It exposes the instruction's
 * fields read-only and holds the modifier, modifier group, customization group and recipe view
 * models passed in. IsEnabled starts from the instruction and may be changed, and Reset restores
 * the instruction's value. Construction computes nutrition info from the recipe's ingredients
 * together with the instruction's own ingredients.
 */
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

public class SpecialInstructionViewModel : BaseViewModel
{
    private readonly ExpandedSpecialInstruction specialInstruction;

    public SpecialInstructionViewModel(ExpandedSpecialInstruction specialInstruction, ModifierViewModel modifierViewModel, ModifierGroupViewModel modifierGroupViewModel,
            CustomizationGroupViewModel customizationGroupViewModel, RecipeViewModel recipeViewModel)
    {
        this.specialInstruction = specialInstruction;
        ModifierViewModel = modifierViewModel;
        ModifierGroupViewModel = modifierGroupViewModel;
        CustomizationGroupViewModel = customizationGroupViewModel;
        RecipeViewModel = recipeViewModel;
        // The value is copied, so toggling IsEnabled leaves the instruction unchanged and Reset
        // can restore it.
        IsEnabled = this.specialInstruction.IsEnabled;
        DefaultSpecialInstructionNutritionInfo();
    }

    private SpecialInstructionViewModel() { }

    public ModifierViewModel ModifierViewModel { get; }

    public ModifierGroupViewModel ModifierGroupViewModel { get; }

    public CustomizationGroupViewModel CustomizationGroupViewModel { get; }

    public RecipeViewModel RecipeViewModel { get; }
    public int Id => specialInstruction.Id;

    public string Slug => specialInstruction.Slug;

    public string Name => specialInstruction.Name;

    public string DisplayText => specialInstruction.DisplayText;

    public string Description => specialInstruction.Description;

    public string ImageUrl => specialInstruction.ImageUrl;

    public string SubTitle => specialInstruction.SubTitle;

    public int SortIndex => specialInstruction.SortIndex;

    public bool IsEnabled { get; set; }

    public List<int> ItemIds { get; set; }

    public NutritionInfo NutritionInfo { get; set; }

    public void Reset()
    {
        IsEnabled = specialInstruction.IsEnabled;
    }

    private void DefaultSpecialInstructionNutritionInfo()
    {
        // Skips the calculation when the recipe, its ingredient list, or every ingredient is
        // missing, and NutritionInfo then stays null.
        if (RecipeViewModel?.AllIngredients?.Any() != true)
        {
            return;
        }

        // The guard above ensures RecipeViewModel is non-null here, and the calculated values are
        // rounded.
        this.NutritionInfo =
            RecipeViewModel!.NutritionCalculator.CalculateNutritionsInfo(RecipeViewModel.AllIngredients,
                specialInstruction.Ingredients, doRounding: true);
    }
}
