/*
 * Read-only view of a customization group by its id and its modifier groups.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public interface ICustomizationGroupInfo
{
    int Id { get; }
    IEnumerable<IModifierGroupInfo> ModifierGroups { get; }
}
