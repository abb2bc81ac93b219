namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// A modifier group's selected units split by its customization sub-group: those the sub-group
/// includes are charged at the sub-unit price, the rest at the unit price.
/// </summary>
public class CustomizationSubGroupModifier
{
    public int IncludedQuantity { get; set; }

    public int ExtraQuantity { get; set; }

    public decimal GetTotalPrice(decimal unitPrice, decimal subUnitPrice) =>
        IncludedQuantity * subUnitPrice + ExtraQuantity * unitPrice;
}
