/*
 * Location sources with implicit values 0 to 4, so LocationInCart is the default.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum NearbyLocationType
{
    LocationInCart,
    LocationServices,
    LastOrderLocation,
    ZipCode,
    IPAddress,
}
