/*
 * A sub-group's optional quantity and the modifier group ids it covers.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CustomizationSubGroup : ICustomizationSubGroupInfo
{
    public int? Quantity { get; set; }
    public List<int> ModifierGroupIds { get; set; }
}
