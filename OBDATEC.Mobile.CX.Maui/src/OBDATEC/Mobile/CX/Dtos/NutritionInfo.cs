/*
 * Carries one nutrition panel, with each nutrient as a decimal amount next to its own unit string,
 * plus a Units map, and lets another panel's amounts be added into it. Sum changes the object it
 * is called on and hands that same object back, so totals can build up as total.Sum(a).Sum(b).
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class NutritionInfo
{
    public decimal Weight { get; set; }
    public string WeightUOM { get; set; }
    public decimal Calories { get; set; }
    public string CaloriesUOM { get; set; }
    public decimal CaloriesFromFat { get; set; }
    public string CaloriesFromFatUOM { get; set; }
    public decimal TotalFat { get; set; }
    public string TotalFatUOM { get; set; }
    public decimal SaturatedFat { get; set; }
    public string SaturatedFatUOM { get; set; }
    public decimal TransFat { get; set; }
    public string TransFatUOM { get; set; }
    public decimal Cholesterol { get; set; }
    public string CholesterolUOM { get; set; }
    public decimal Sodium { get; set; }
    public string SodiumUOM { get; set; }
    public decimal Carbs { get; set; }
    public string CarbsUOM { get; set; }
    public decimal DietaryFiber { get; set; }
    public string DietaryFiberUOM { get; set; }
    public decimal Sugars { get; set; }
    public string SugarsUOM { get; set; }
    public decimal Protein { get; set; }
    public string ProteinUOM { get; set; }
    public decimal VitaminA { get; set; }
    public string VitaminAUOM { get; set; }
    public decimal VitaminC { get; set; }
    public string VitaminCUOM { get; set; }
    public decimal Calcium { get; set; }
    public string CalciumUOM { get; set; }
    public decimal Iron { get; set; }
    public string IronUOM { get; set; }
    public decimal Potassium { get; set; }
    public string PotassiumUOM { get; set; }
    public decimal Phosphorous { get; set; }
    public string PhosphorousUOM { get; set; }
    /// <summary>
    /// Sum neither reads nor changes this map or any of the unit strings.
    /// </summary>
    public Dictionary<string, decimal> Units { get; set; }

    // Adds the other values into this one and returns it, as NutritionCalculatorService.Sum does.
    public NutritionInfo Sum(NutritionInfo other)
    {
        // A null panel adds nothing, and the receiver comes back unchanged without an exception.
        if (other == null)
        {
            return this;
        }

        // Amounts are added as plain numbers with no unit conversion, so both panels must use the
        // same units: Sodium 200 plus 150 gives 350 under this panel's SodiumUOM.
        Weight += other.Weight;
        Calories += other.Calories;
        CaloriesFromFat += other.CaloriesFromFat;
        TotalFat += other.TotalFat;
        SaturatedFat += other.SaturatedFat;
        TransFat += other.TransFat;
        Cholesterol += other.Cholesterol;
        Sodium += other.Sodium;
        Carbs += other.Carbs;
        DietaryFiber += other.DietaryFiber;
        Sugars += other.Sugars;
        Protein += other.Protein;
        VitaminA += other.VitaminA;
        VitaminC += other.VitaminC;
        Calcium += other.Calcium;
        Iron += other.Iron;
        Potassium += other.Potassium;
        Phosphorous += other.Phosphorous;
        // The receiver itself is returned, not a copy, so every reference to it sees the new
        // totals.
        return this;
    }
}
