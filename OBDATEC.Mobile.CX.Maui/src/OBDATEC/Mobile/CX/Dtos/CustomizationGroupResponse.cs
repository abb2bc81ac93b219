/*
 * Wraps the list of customization groups returned by the service.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CustomizationGroupResponse
{
    public List<CustomizationGroupDetails> CustomizationGroups { get; set; }
}
