/*
 * Declares the pricing contract for meal customization: price maps for meal components, with or
 * without a recipe and its selected modifiers, a full meal price, a customization group's base
 * price and one modifier's price.
 */
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Recipe;

public interface IPriceCalculatorService
{
    Dictionary<int, decimal> GetDefaultMealComponentPrices();
    Dictionary<int, decimal> GetMealComponentPrices(RecipeViewModel recipeViewModel, List<ModifierViewModel> selectedModifiers);
    ItemPrice CalculateMealPrice(RecipeViewModel recipe, List<ModifierViewModel> selectedModifiers);
    decimal GetCustomizationGroupBasePrice(CustomizationGroupViewModel customizationGroup);
    ItemPrice GetModifierPrice(ModifierViewModel modifier);
}
