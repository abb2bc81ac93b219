/*
 * Declares no members; a variable of it still holds any int value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ActivityType
{
}
