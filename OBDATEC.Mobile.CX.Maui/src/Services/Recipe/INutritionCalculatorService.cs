/*
 * Declares the contract for deriving a recipe's nutrition and allergens from its ingredients and
 * their multipliers, plus helpers that round values, turn them into text and add two nutrition
 * totals together.
 */
using CultureInfo = System.Globalization.CultureInfo;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Recipe
{
    public interface INutritionCalculatorService
    {

        NutritionInfo CalculateNutritionsInfo(IEnumerable<Ingredient> ingredientsInRecipe, IEnumerable<IngredientMultiplier> ingredientMultipliers, bool doRounding = false);
        /// <summary>
        /// Returns nothing, so rounding can only take effect by changing the passed object.
        /// </summary>
        void RoundNutrition(NutritionInfo nutritionInfo);
        decimal RoundCalories(decimal val);
        string GetRoundedValueAsText(decimal value);
        NutritionInfo Sum(NutritionInfo nutritionInfo, NutritionInfo nutritionInfoSummable);
        IEnumerable<Ingredient> GetIngredients(IEnumerable<Ingredient> ingredients, IEnumerable<IngredientMultiplier> ingredientMultipliers);
        IReadOnlyList<Allergen> GetAllergens(IEnumerable<Ingredient> ingredients);
    }
}
