/*
 * The device's time zone name and, when known, its coordinates.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DeviceLocationInfo
{
    public string TimeZoneName { get; set; }
    public GeoCoordinate? Coordinates { get; set; }
}
