/*
 * Describes one customization group of a recipe for display. It holds the group's screen number
 * and type, and override, inherit and copy flags. It holds its selection rules: multi-select,
 * upsell, MaxSelection, and nullable minimum and maximum quantities, unlike the plain
 * MaxSelection. It holds an optional none choice with its name, and the subgroups and modifier
 * groups it contains.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedCustomizationGroup : PresentableObject
{
    public int ScreenNumber { get; set; }
    public CustomizationGroupType Type { get; set; }
    public bool CanOverride { get; set; }
    public bool IsInheritable { get; set; }
    public bool DisableCopyCustomizations { get; set; }
    public bool HasNoneSelectionGroup { get; set; }
    public string NoneSelectionGroupName { get; set; }
    public bool IsMultiSelect { get; set; }
    public bool IsUpsell { get; set; }
    public int MaxSelection { get; set; }
    public int? MinimumQuantity { get; set; }
    public int? MaximumQuantity { get; set; }
    public List<CustomizationSubGroup> CustomizationSubGroups { get; set; }
    public List<ExpandedModifierGroup> ModifierGroups { get; set; }
}
