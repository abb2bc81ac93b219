/*
 * Exposes only a modifier's integer id.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public interface IModifierInfo
{
    int Id { get; }
}
