namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A recipe that is part of a combo recipe.
/// </summary>
public class RecipeComponent
{
    public int RecipeId { get; set; }
}
