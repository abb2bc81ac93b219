/*
 * Amenity kinds numbered 0 to 2, with DriveThru as the zero default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum LocationAmenitiesType
{
    DriveThru = 0,
    Rewards = 1,
    MobileOrdering = 2
}
