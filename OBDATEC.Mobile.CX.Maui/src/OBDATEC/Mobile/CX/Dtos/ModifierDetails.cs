namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A modifier's id, name and published flag, with details of its modifier groups.
/// </summary>
public class ModifierDetails
{
    public int Id { get; set; }
    public string Name { get; set; }
    public bool IsPublished { get; set; }
    public List<ModifierGroupDetails> ModifierGroups { get; set; }
}
