/*
 * Holds a category id and a recipe id as two integers.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public class RecipeItemDeepLink
{
    public int CategoryId { get; set; }

    public int RecipeId { get; set; }
}
