namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Holds the id, name and published flag of one modifier group.
/// </summary>
public class ModifierGroupDetails
{
    public int Id { get; set; }
    public string Name { get; set; }
    public bool IsPublished { get; set; }
}
