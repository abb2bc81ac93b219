/*
 * Declares an interface with no members that recipe info types can implement.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public interface IRecipeInfo
{
}
