namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A named group of meal builder components, as listed in
/// ExpandedOrderRecipeInfo.MealBuilderGroups.
/// </summary>
public class MealBuilderGroup
{
    public int Id { get; set; }
    public string Name { get; set; }
    public List<MealBuilderComponent> Components { get; set; }
}
