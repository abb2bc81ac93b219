/*
 * Read-only modifier group view: its id, whether it is selected, and the selected modifier.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public interface IModifierGroupInfo
{
    int Id { get; }
    bool IsSelected { get; }
    IModifierInfo SelectedModifier { get; }
}
