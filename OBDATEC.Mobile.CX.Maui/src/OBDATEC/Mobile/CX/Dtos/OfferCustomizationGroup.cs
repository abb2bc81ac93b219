namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Modifier-group price filters for one customization group, searched by
/// GetMatchingPriceFilterForModifier.
/// </summary>
public class OfferCustomizationGroup
{
    public int CustomizationGroupId { get; set; }
    public List<OfferModifierGroup> ModifierGroups { get; set; }
}
