/*
 * Holds one device's id, manufacturer, model, custom name and location info.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserDeviceInfo
{
    public string DeviceId { get; set; }
    public string ManufacturerName { get; set; }
    public string ModelName { get; set; }
    public string CustomName { get; set; }
    public DeviceLocationInfo LocationInfo { get; set; }
}
