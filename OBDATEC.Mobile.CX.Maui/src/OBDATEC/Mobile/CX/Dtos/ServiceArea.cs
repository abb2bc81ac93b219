/*
 * Service areas numbered 0 to 3 that PickupTypeItems attaches to pickup methods.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ServiceArea
{
    Lobby,
    DriveThru,
    Curbside,
    Delivery
}
