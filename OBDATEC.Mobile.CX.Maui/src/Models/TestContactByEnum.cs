/*
 * Contact options numbered 0 to 2, with Email as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum TestContactByEnum
{
    Email = 0,
    Phone = 1,
    No = 2
}
