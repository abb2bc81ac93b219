/*
 * Service modes numbered 0 to 5, starting with NoServiceMode.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ServiceType
{
    NoServiceMode,
    Carryout,
    EatIn,
    DriveThru,
    Curbside,
    Delivery
}
