/*
 * Totals the nutrition of a recipe by scaling each ingredient's amounts with its multiplier and
 * adding them up, with optional label-style rounding. CalculateNutritionsInfo drives the work: it
 * looks up each multiplier's ingredient, scales its unit dictionary with MultiplyUnits, folds that
 * into the running total with MergeUnits, and adds the scaled numeric fields. When rounding is
 * requested, RoundNutrition rewrites the result in place through the per-nutrient rounding
 * helpers, which all share RoundTo. Sum, GetIngredients and GetAllergens are standalone helpers
 * for merging totals, listing contributing ingredients and collecting allergens.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Recipe;

using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;

public class NutritionCalculatorService : INutritionCalculatorService
{
    /// <summary>
    /// Returns a fresh NutritionInfo with no UOM values when no ingredient carries nutrition data.
    /// Otherwise the UOM labels come from the first ingredient that has nutrition data, and each
    /// ingredient's amounts are added as they stand, with no unit conversion.
    /// </summary>
    public NutritionInfo CalculateNutritionsInfo(IEnumerable<Ingredient> ingredientsInRecipe, IEnumerable<IngredientMultiplier> ingredientMultipliers, bool doRounding = false)
    {
        var ingredient = ingredientsInRecipe.FirstOrDefault(i => i.NutritionInfo != null);
        if (ingredient == null)
        {
            return new NutritionInfo();
        }

        // The numeric fields and Units are left at the new object's defaults and only grow through
        // the loop below.
        var sumOfNutritionsInfo = new NutritionInfo
        {
            CalciumUOM = ingredient.NutritionInfo.CalciumUOM,
            CaloriesFromFatUOM = ingredient.NutritionInfo.CaloriesFromFatUOM,
            CaloriesUOM = ingredient.NutritionInfo.CaloriesUOM,
            CarbsUOM = ingredient.NutritionInfo.CarbsUOM,
            CholesterolUOM = ingredient.NutritionInfo.CholesterolUOM,
            DietaryFiberUOM = ingredient.NutritionInfo.DietaryFiberUOM,
            IronUOM = ingredient.NutritionInfo.IronUOM,
            PhosphorousUOM = ingredient.NutritionInfo.PhosphorousUOM,
            PotassiumUOM = ingredient.NutritionInfo.PotassiumUOM,
            ProteinUOM = ingredient.NutritionInfo.ProteinUOM,
            SaturatedFatUOM = ingredient.NutritionInfo.SaturatedFatUOM,
            SodiumUOM = ingredient.NutritionInfo.SodiumUOM,
            SugarsUOM = ingredient.NutritionInfo.SugarsUOM,
            TotalFatUOM = ingredient.NutritionInfo.TotalFatUOM,
            TransFatUOM = ingredient.NutritionInfo.TransFatUOM,
            VitaminAUOM = ingredient.NutritionInfo.VitaminAUOM,
            VitaminCUOM = ingredient.NutritionInfo.VitaminCUOM,
            WeightUOM = ingredient.NutritionInfo.WeightUOM
        };

        // A null multiplier list leaves only the UOM-labelled, unsummed result.
        if (ingredientMultipliers != null)
        {
            ingredientMultipliers.ForEach(x =>
            {
                // Multipliers whose ingredient is not found or has no nutrition data contribute
                // nothing. A second multiplier for the same ingredient adds that ingredient again.
                var ingredientNutrition = ingredientsInRecipe.FirstOrDefault(i => i.Id == x.IngredientId);
                if (ingredientNutrition != null && ingredientNutrition.NutritionInfo != null)
                {
                    // Units is rebuilt on each pass, so the total stays null until some ingredient
                    // has a non-null Units dictionary.
                    sumOfNutritionsInfo.Units = MergeUnits(sumOfNutritionsInfo.Units, MultiplyUnits(ingredientNutrition.NutritionInfo.Units, x.Multiplier));
                    sumOfNutritionsInfo.Calcium += ingredientNutrition.NutritionInfo.Calcium * x.Multiplier;
                    sumOfNutritionsInfo.CaloriesFromFat += ingredientNutrition.NutritionInfo.CaloriesFromFat * x.Multiplier;
                    sumOfNutritionsInfo.Calories += ingredientNutrition.NutritionInfo.Calories * x.Multiplier;
                    sumOfNutritionsInfo.Carbs += ingredientNutrition.NutritionInfo.Carbs * x.Multiplier;
                    sumOfNutritionsInfo.Cholesterol += ingredientNutrition.NutritionInfo.Cholesterol * x.Multiplier;
                    sumOfNutritionsInfo.DietaryFiber += ingredientNutrition.NutritionInfo.DietaryFiber * x.Multiplier;
                    sumOfNutritionsInfo.Iron += ingredientNutrition.NutritionInfo.Iron * x.Multiplier;
                    sumOfNutritionsInfo.Phosphorous += ingredientNutrition.NutritionInfo.Phosphorous * x.Multiplier;
                    sumOfNutritionsInfo.Potassium += ingredientNutrition.NutritionInfo.Potassium * x.Multiplier;
                    sumOfNutritionsInfo.Protein += ingredientNutrition.NutritionInfo.Protein * x.Multiplier;
                    sumOfNutritionsInfo.SaturatedFat += ingredientNutrition.NutritionInfo.SaturatedFat * x.Multiplier;
                    sumOfNutritionsInfo.Sodium += ingredientNutrition.NutritionInfo.Sodium * x.Multiplier;
                    sumOfNutritionsInfo.Sugars += ingredientNutrition.NutritionInfo.Sugars * x.Multiplier;
                    sumOfNutritionsInfo.TotalFat += ingredientNutrition.NutritionInfo.TotalFat * x.Multiplier;
                    sumOfNutritionsInfo.TransFat += ingredientNutrition.NutritionInfo.TransFat * x.Multiplier;
                    sumOfNutritionsInfo.VitaminA += ingredientNutrition.NutritionInfo.VitaminA * x.Multiplier;
                    sumOfNutritionsInfo.VitaminC += ingredientNutrition.NutritionInfo.VitaminC * x.Multiplier;
                    sumOfNutritionsInfo.Weight += ingredientNutrition.NutritionInfo.Weight * x.Multiplier;
                }
            });
        }

        // Rounding happens once, on the finished totals, so per-ingredient rounding errors do not
        // accumulate.
        if (doRounding)
        {
            RoundNutrition(sumOfNutritionsInfo);
        }

        return sumOfNutritionsInfo;
    }

    /// <summary>
    /// Builds a new dictionary rather than scaling in place, so the ingredient's own Units stays
    /// unchanged; a null input yields null.
    /// </summary>
    private Dictionary<string, decimal> MultiplyUnits(Dictionary<string, decimal> units, decimal multiplier)
    {
        if (units != null)
        {
            var multipliedUnits = new Dictionary<string, decimal>();
            foreach (var keyValuePair in units)
            {
                multipliedUnits[keyValuePair.Key] = keyValuePair.Value * multiplier;
            }

            return multipliedUnits;
        }

        return null;
    }

    /// <summary>
    /// Adds values key by key across all given dictionaries. For example, {"cup":1} and
    /// {"cup":0.5,"g":10} merge to {"cup":1.5,"g":10}. Null entries are skipped, and the result is
    /// null only when every input is null.
    /// </summary>
    private Dictionary<string, decimal> MergeUnits(params Dictionary<string, decimal>[] units)
    {
        Dictionary<string, decimal> summedUnits = null;
        foreach (var unit in units)
        {
            if (unit != null)
            {
                if (summedUnits == null)
                    summedUnits = new Dictionary<string, decimal>();

                foreach (var keyValuePair in unit)
                {
                    if (summedUnits.ContainsKey(keyValuePair.Key))
                    {
                        summedUnits[keyValuePair.Key] = (summedUnits[keyValuePair.Key] + keyValuePair.Value);
                    }
                    else
                    {
                        summedUnits[keyValuePair.Key] = keyValuePair.Value;
                    }
                }
            }
        }

        return summedUnits;
    }

    /// <summary>
    /// Rounds only calories, fats, cholesterol, sodium and potassium. The other fields keep their
    /// full precision, and potassium reuses the sodium thresholds.
    /// </summary>
    public void RoundNutrition(NutritionInfo nutritionInfo)
    {
        nutritionInfo.Calories = RoundCalories(nutritionInfo.Calories);
        nutritionInfo.CaloriesFromFat = RoundCalories(nutritionInfo.CaloriesFromFat);

        nutritionInfo.TotalFat = RoundFat(nutritionInfo.TotalFat);
        nutritionInfo.SaturatedFat = RoundFat(nutritionInfo.SaturatedFat);
        nutritionInfo.TransFat = RoundFat(nutritionInfo.TransFat);

        nutritionInfo.Cholesterol = RoundCholesterol(nutritionInfo.Cholesterol);
        nutritionInfo.Sodium = RoundSodium(nutritionInfo.Sodium);
        nutritionInfo.Potassium = RoundSodium(nutritionInfo.Potassium);
    }

    /// <summary>
    /// Below 5 gives 0, below 50 goes to the nearest 5, and otherwise to the nearest 10. For
    /// example, 47.3 becomes 45, 48 becomes 50 and 123 becomes 120.
    /// </summary>
    public decimal RoundCalories(decimal val)
    {
        if (val < 5)
            return 0;
        if (val < 50)
            return RoundTo(val, 5);
        return RoundTo(val, 10);
    }

    /// <summary>
    /// The 140 boundary is inclusive, so 140 still rounds by 5, while 141 becomes 140 by the step
    /// of 10.
    /// </summary>
    private decimal RoundSodium(decimal val)
    {
        if (val < 5)
            return 0;
        if (val <= 140)
            return RoundTo(val, 5);
        return RoundTo(val, 10);
    }

    /// <summary>
    /// Works in tenths so RoundTo can handle fractional grams. Below 0.5 gives 0, below 5 goes to
    /// the nearest 0.5, and otherwise to the nearest whole number.
    /// </summary>
    private decimal RoundFat(decimal val)
    {
        // For example, 3.27 becomes 32.7, then 33, then 35 (step 5), so the result is 3.5.
        // Likewise 7.44 becomes 74, then 70 (step 10), so the result is 7.
        var res = val * 10;
        if (val < 0.5m)
            res = 0;
        else if (val < 5)
            res = RoundTo(res, 5);
        else
            res = RoundTo(res, 10);

        return res / 10;
    }

    /// <summary>
    /// Values from 2 to 5 inclusive all become 5. Above that it goes to the nearest 5, so 7 becomes
    /// 5 and 8 becomes 10.
    /// </summary>
    private decimal RoundCholesterol(decimal val)
    {
        if (val < 2)
            return 0;
        if (val <= 5)
            return 5;
        return RoundTo(val, 5);
    }

    /// <summary>
    /// First rounds to an integer with Math.Round, whose decimal midpoint rule is to-even, so 2.5
    /// becomes 2. Then it snaps to the nearest multiple of roundTo.
    /// </summary>
    private int RoundTo(decimal numberToRound, int roundTo)
    {
        var roundedNumber = (int)Math.Round(numberToRound);
        // This evaluates as (remainder * 2) >= roundTo, so an exact half rounds up: 45 with step
        // 10 has remainder 5, and 10 >= 10 gives 50.
        if (roundedNumber % roundTo * 2 >= roundTo)
            return roundedNumber - roundedNumber % roundTo + roundTo;

        return roundedNumber - roundedNumber % roundTo;
    }

    /// <summary>
    /// Formats with no fractional digits, so a value should already be rounded if it must match
    /// RoundNutrition's result.
    /// </summary>
    public string GetRoundedValueAsText(decimal value)
    {
        return value.ToString("0");
    }

    /// <summary>
    /// Mutates and returns the first argument. Units and the UOM fields are not touched, so they
    /// keep the first argument's values.
    /// </summary>
    public NutritionInfo Sum(NutritionInfo nutritionInfo, NutritionInfo nutritionInfoSummable)
    {
        nutritionInfo.Weight += nutritionInfoSummable.Weight;
        nutritionInfo.Calories += nutritionInfoSummable.Calories;
        nutritionInfo.CaloriesFromFat += nutritionInfoSummable.CaloriesFromFat;
        nutritionInfo.SaturatedFat += nutritionInfoSummable.SaturatedFat;
        nutritionInfo.TransFat += nutritionInfoSummable.TransFat;
        nutritionInfo.Cholesterol += nutritionInfoSummable.Cholesterol;
        nutritionInfo.Sodium += nutritionInfoSummable.Sodium;
        nutritionInfo.DietaryFiber += nutritionInfoSummable.DietaryFiber;
        nutritionInfo.Protein += nutritionInfoSummable.Protein;
        nutritionInfo.Sugars += nutritionInfoSummable.Sugars;
        nutritionInfo.VitaminA += nutritionInfoSummable.VitaminA;
        nutritionInfo.VitaminC += nutritionInfoSummable.VitaminC;
        nutritionInfo.Calcium += nutritionInfoSummable.Calcium;
        nutritionInfo.Iron += nutritionInfoSummable.Iron;
        nutritionInfo.TotalFat += nutritionInfoSummable.TotalFat;
        nutritionInfo.Carbs += nutritionInfoSummable.Carbs;
        nutritionInfo.Potassium += nutritionInfoSummable.Potassium;
        nutritionInfo.Phosphorous += nutritionInfoSummable.Phosphorous;

        return nutritionInfo;
    }

    /// <summary>
    /// This is an iterator, so nothing runs until the result is enumerated. It yields in multiplier
    /// order, repeating an ingredient once per multiplier that references it, and applies the same
    /// nutrition-data filter as CalculateNutritionsInfo.
    /// </summary>
    public IEnumerable<Ingredient> GetIngredients(IEnumerable<Ingredient> ingredients, IEnumerable<IngredientMultiplier> ingredientMultipliers)
    {
        foreach (var ingredientMultiplier in ingredientMultipliers)
        {
            var ingredient = ingredients.FirstOrDefault(i => i.Id == ingredientMultiplier.IngredientId);
            if (ingredient != null && ingredient.NutritionInfo != null)
            {
                yield return ingredient;
            }
        }
    }

    /// <summary>
    /// A null ingredient sequence gives an empty list. Duplicates are removed with Allergen's
    /// default equality comparer.
    /// </summary>
    public IReadOnlyList<Allergen> GetAllergens(IEnumerable<Ingredient> ingredients)
        => ingredients?.SelectMany(ing => ing.Allergens)?.Distinct()?.ToList() ?? [];
}
