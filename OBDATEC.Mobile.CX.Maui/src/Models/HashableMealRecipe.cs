/*
 * Gives meal recipe selections a total order, so two selections with the same settings compare as
 * 0. Compare checks fields in a fixed sequence and returns the first nonzero result. It ends with
 * the customization lists, passed to CompareUtil.CompareList with CompareCustomizations as the
 * element comparer. SortCustomizations uses that same comparer to sort each customization's
 * instruction ids and the list itself, so equal selections no longer differ by insertion order.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class HashableMealRecipe : IComparable<HashableMealRecipe>, IComparer<HashableMealRecipe>
{
    public int CategoryId { get; set; }
    public int RecipeId { get; set; }
    public int RecipeTypeId { get; set; }
    public string CustomName { get; set; }
    public int Quantity { get; set; }
    public bool UseReward { get; set; }
    public int? OfferId { get; set; }
    public bool UseWhatASize { get; set; }
    public List<MealRecipeCustomization> Customizations { get; set; }

    public int CompareTo(HashableMealRecipe other) => Compare(this, other);

    /// <summary>
    /// RecipeTypeId takes no part here, so two items that differ only in that field compare as 0.
    /// </summary>
    public int Compare(HashableMealRecipe x, HashableMealRecipe y)
    {
        // CompareUtil.ContainsNull settles the result up front, and when it returns true the field
        // checks are skipped.
        if (CompareUtil.ContainsNull(x, y, out int result))
        {
            return result;
        }

        result = CompareUtil.Compare(x.CategoryId, y.CategoryId);

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.RecipeId, y.RecipeId);

        if (result != 0) { return result; }

        // Ordinal, so the check is case-sensitive. A null CustomName sorts before any string, and
        // two nulls are equal.
        result = string.Compare(x.CustomName, y.CustomName, StringComparison.Ordinal);

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.Quantity, y.Quantity);

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.UseReward, y.UseReward);

        if (result != 0) { return result; }

        // A null OfferId is read as 0, so a missing offer and an offer id of 0 compare equal.
        result = CompareUtil.Compare(x.OfferId.GetValueOrDefault(),
            y.OfferId.GetValueOrDefault());

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.UseWhatASize, y.UseWhatASize);

        if (result != 0) { return result; }

        return CompareUtil.CompareList(x.Customizations, y.Customizations, CompareCustomizations);
    }

    /// <summary>
    /// Sorts in place. A null Customizations list throws, while customizations whose
    /// SpecialInstructionIds is null are skipped.
    /// </summary>
    public void SortCustomizations()
    {
        foreach (MealRecipeCustomization customization in Customizations)
        {
            if (customization.SpecialInstructionIds != null)
            {
                customization.SpecialInstructionIds.Sort();
            }
        }

        Customizations.Sort(CompareCustomizations);
    }

    public int CompareCustomizations(MealRecipeCustomization x, MealRecipeCustomization y)
    {
        if (CompareUtil.ContainsNull(x, y, out int result))
        {
            return result;
        }

        result = CompareUtil.Compare(x.CustomizationGroupId, y.CustomizationGroupId);

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.ModifierGroupId, y.ModifierGroupId);

        if (result != 0) { return result; }

        result = CompareUtil.Compare(x.ModifierId, y.ModifierId);

        if (result != 0) { return result; }

        // Compares instruction id lists last, so the three group and modifier ids decide first.
        result = CompareUtil.CompareList(x.SpecialInstructionIds, y.SpecialInstructionIds, CompareUtil.Compare);
        return result;
    }
}
