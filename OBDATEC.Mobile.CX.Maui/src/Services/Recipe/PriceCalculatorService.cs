/*
 * Computes display and checkout prices for a customizable recipe and its selected modifiers,
 * returning each result as an ItemPrice with a base price and a discount amount.
 * CalculateMealPrice starts from GetRecipePrice, which may fold the selected modifier of an
 * overriding customization group into the recipe price, then adds GetModifierPrice for every other
 * selected modifier. Discounts come from the recipe's attached offer, whose matching price filter
 * is looked up per recipe or per modifier. Separately, GetMealComponentPrices totals modifier
 * prices per meal-builder component, and GetCustomizationGroupBasePrice reports the default
 * modifier's unit price for single-select groups.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Recipe;

public class PriceCalculatorService : IPriceCalculatorService
{
    public Dictionary<int, decimal> GetDefaultMealComponentPrices()
    {
        // Starts empty, so components only appear once a modifier contributes to them.
        return new Dictionary<int, decimal>();
    }
    
    public Dictionary<int, decimal> GetMealComponentPrices(RecipeViewModel recipeViewModel,
        List<ModifierViewModel> selectedModifiers)
    {
        var resultDic = GetDefaultMealComponentPrices();
        
        foreach (var modifier in selectedModifiers)
        {
            // The price source is chosen in priority order: selected child recipe, then linked
            // recipe, then the modifier's own price.
            decimal? modifierPrice = modifier.Price;
            
            if (modifier.SelectedChildRecipeViewModel != null)
            {
                modifierPrice = modifier.SelectedChildRecipeViewModel.Price;
            }
            else if (modifier.LinkedRecipeViewModel != null)
            {
                modifierPrice = modifier.LinkedRecipeViewModel.Price;
            }

            // Modifiers whose group has no meal-builder component are pooled under key 0.
            var mealComponentId = modifier.CustomizationGroupViewModel.MealBuilderComponent?.Id ?? 0;
            
            // Prices for the same component accumulate, and a null price counts as zero; for
            // example, modifiers priced 2 and 3 in component 7 give {7: 5}.
            if (resultDic.TryGetValue(mealComponentId, out decimal price))
            {
                resultDic[mealComponentId] = price + modifierPrice.GetValueOrDefault(decimal.Zero);
            }
            else
            {
                resultDic.Add(mealComponentId, modifierPrice.GetValueOrDefault(decimal.Zero));
            }
        }
        
        return resultDic;
    }

    private ItemPrice GetRecipePrice(RecipeViewModel recipe)
    {
        var itemPrice = new ItemPrice();
        // A recipe with no price is treated as costing 0.
        var recipePrice = recipe.RecipeInfo.RecipeBasicInfo.Price.GetValueOrDefault();

        if (recipe.LinkedRecipeSettings != null)
        {
            // The linked recipe's base price is removed, so a recipe priced 12 with a linked base
            // of 2 starts from 10.
            recipePrice -= recipe.LinkedRecipeSettings.BasePrice;
        }

        // Only the first group that can override is checked, and only the selected modifier of its
        // first selected modifier group.
        ModifierViewModel? selectedOverriddenModifier = recipe?.CustomizationGroupViewModels?
            .FirstOrDefault(cg => cg.CanOverride)?.ModifierGroupViewModels?.FirstOrDefault(mg => mg.IsSelected)?.SelectedModifierViewModel;
        
        
        if (recipe.IsCanOverride && selectedOverriddenModifier is not null)
        {
            if (recipe.RecipeType == RecipeType.GroceryItem)
            {
                // For grocery items the overriding modifier replaces the recipe price entirely
                // instead of adding to it.
                itemPrice.BasePrice = selectedOverriddenModifier.ModifierInfo.Price.GetValueOrDefault();
            }
            else
            {
                itemPrice.BasePrice =
                    recipePrice + selectedOverriddenModifier.ModifierInfo.Price.GetValueOrDefault();
            }
        }
        else
        {
            itemPrice.BasePrice = recipePrice;
        }

        itemPrice.DiscountPrice = GetRecipeDiscountPrice(recipe!, itemPrice.BasePrice);

        return itemPrice;
    }
    
    private decimal GetRecipeDiscountPrice(RecipeViewModel recipe, decimal recipePrice)
    {
        if (recipe.UseReward)
        {
            // With a reward applied, the discount equals the whole price, so the item is
            // effectively free.
            return recipePrice;
        }
        
        if (recipe.HasOffer && recipe.OfferAttached)
        {
            var matchingOfferRecipe = recipe.Offer.GetMatchingPriceFilterForRecipe(recipe.CategoryId, recipe.ParentRecipeId, recipe.Id);
            
            // The discount is the base minus what the offer filter returns; if FilterPrice gives 7
            // for a price of 10, the discount is 3.
            return recipePrice - matchingOfferRecipe.FilterPrice(recipePrice);
        }

        return decimal.Zero;
    }

    public ItemPrice CalculateMealPrice(RecipeViewModel recipe, List<ModifierViewModel> selectedModifiers)
    {
        var recipePrice = GetRecipePrice(recipe);
        
        var modifiersPrice = new ItemPrice();
        
        foreach (var modifier in selectedModifiers)
        {
            // Modifiers in overriding groups are skipped because GetRecipePrice already folds the
            // selected overriding modifier into the recipe's base price.
            if (!modifier.CustomizationGroupViewModel.CanOverride)
            {
                var modifierTotalPrice = GetModifierPrice(modifier);
                modifiersPrice.Add(modifierTotalPrice);
            }
        }

        return new ItemPrice()
        {
            BasePrice = recipePrice.BasePrice + modifiersPrice.BasePrice,
            DiscountPrice = recipePrice.DiscountPrice + modifiersPrice.DiscountPrice,
        };
    }

    public decimal GetCustomizationGroupBasePrice(CustomizationGroupViewModel customizationGroup)
    {
        // Multi-select groups have no single default, so they always report zero.
        if (!customizationGroup.IsMultiSelect)
        {
            foreach (var modifierGroup in customizationGroup.ModifierGroupViewModels)
            {
                if (modifierGroup.IsSelectedByDefault)
                {
                    foreach (var modifierViewModel in modifierGroup.ModifierViewModels)
                    {
                        if (modifierViewModel.IsDefaultSelected)
                        {
                            // Returns the first default modifier found inside a default-selected
                            // modifier group; a missing unit price counts as 0.
                            return modifierViewModel.ModifierInfo?.UnitPrice ?? 0m;
                        }
                    }
                }
            }
        }
        
        return decimal.Zero;
    }

    public ItemPrice GetModifierPrice(ModifierViewModel modifier)
    {
        decimal modifierTotalPrice = 0;
        
        if (modifier.LinkedRecipeViewModel != null)
        {
            modifierTotalPrice = modifier.LinkedRecipeViewModel.Price;
        }
        else if (modifier.ModifierGroupViewModel?.CustomizationSubGroups?.Any() ?? false)
        {
            // Modifier groups with sub-groups are priced from unit and sub-unit prices through the
            // matching sub-group modifier; with no match the price is zero.
            CustomizationSubGroupModifier? subModifier = CustomizationSubGroupModifiers.GetSubGroupModifier(modifier.RecipeViewModel!,
                modifier.CustomizationGroupViewModel!, modifier.ModifierGroupViewModel!);

            if (subModifier != null)
            {
                modifierTotalPrice = subModifier.GetTotalPrice(modifier?.ModifierInfo?.UnitPrice ?? decimal.Zero,
                    modifier?.ModifierInfo?.SubUnitPrice ?? decimal.Zero);
            }
            else
            {
                modifierTotalPrice = decimal.Zero;
            }
        }
        else
        {
            var recipe = modifier.RecipeViewModel;

            if (modifier.CustomizationGroupViewModel.CanOverride && recipe!.RecipeType == RecipeType.GroceryItem)
            {
                decimal recipePrice = recipe!.RecipeInfo.RecipeBasicInfo.Price.GetValueOrDefault();
                if (recipe.LinkedRecipeSettings != null)
                {
                    recipePrice -= recipe.LinkedRecipeSettings.BasePrice;
                }
                
                // For overriding grocery modifiers only the difference from the recipe price is
                // charged: a modifier at 6 on a recipe at 4 after the linked base is removed
                // yields 2.
                modifierTotalPrice = modifier!.ModifierInfo.Price.GetValueOrDefault() - recipePrice;
            }
            else
            {
                modifierTotalPrice = modifier?.ModifierInfo?.Price ?? decimal.Zero;
            }
        }

        return new ItemPrice()
        {
            BasePrice = modifierTotalPrice,
            DiscountPrice = GetModifierDiscountPrice(modifier!, modifierTotalPrice)
        };
    }
    
    private decimal GetModifierDiscountPrice(ModifierViewModel modifier, decimal modifierPrice)
    {
        // Modifier discounts come from the parent recipe's offer; without an attached offer the
        // discount is zero.
        if (modifier.RecipeViewModel!.HasOffer && modifier.RecipeViewModel.OfferAttached)
        {
            var modifierPriceOverrideFilter = modifier.RecipeViewModel.Offer.GetMatchingPriceFilterForModifier(
                modifier.CustomizationGroupViewModel.Id, modifier.ModifierGroupViewModel.Id, modifier.Id);

            return modifierPrice - modifierPriceOverrideFilter.FilterPrice(modifierPrice);
        }
        
        return decimal.Zero;
    }
}
