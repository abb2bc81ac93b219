/*
 * Preferred contact channel; DoNotContact is another name for No, value 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ContactBy
{
    No,
    Email,
    Phone,
    DoNotContact = No
}
