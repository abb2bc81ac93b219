namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// One chosen modifier, keyed by customization group, modifier group and modifier ids, with names
/// for display. It can have an optional linked recipe and special instruction ids. Its child
/// customizations form a tree of the same type.
/// </summary>
public class MealRecipeCustomization
{
    public int CustomizationGroupId { get; set; }
    public int ModifierGroupId { get; set; }
    public string ModifierGroupName { get; set; }
    public int ModifierId { get; set; }
    public string Name { get; set; }
    public int? LinkedRecipeId { get; set; }
    public List<int> SpecialInstructionIds { get; set; }
    public List<MealRecipeCustomization> ChildCustomizations { get; set; }
}
