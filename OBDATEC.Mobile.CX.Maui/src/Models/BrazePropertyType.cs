/*
 * Profile property kinds numbered 0 to 6, with Email as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum BrazePropertyType
{
    Email=0,
    Phone=1,
    FirstName=2,
    LastName=3,
    HomeCity =4,
    Language=5,
    DateOfBirth=6

}
