namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A modifier group id with its modifiers' price filters.
/// </summary>
public class OfferModifierGroup
{
    public int ModifierGroupId { get; set; }
    public List<OfferModifier> Modifiers { get; set; }
}
