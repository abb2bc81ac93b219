/*
 * A customization group's name and whether it is published.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CustomizationGroupDetails
{
    public string Name { get; set; }
    public bool IsPublished { get; set; }
}
