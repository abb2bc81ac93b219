namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Gives a list of offer recipe categories its own type name.
/// </summary>
public class OfferRecipeCategories : List<OfferRecipeCategory>
{
}
