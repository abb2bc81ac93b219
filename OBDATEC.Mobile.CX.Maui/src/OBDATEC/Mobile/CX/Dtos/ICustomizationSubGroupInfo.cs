/*
 * Exposes the ids of the modifier groups a subgroup holds.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public interface ICustomizationSubGroupInfo
{
    List<int> ModifierGroupIds { get; }
}
