/*
 * Whether foreground location is allowed and the device is inside the geofence.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DigitalDrivethruData
{
    public bool IsForegroundLocationAllowed { get; set; }
    public bool IsWithinGeofence { get; set; }
}
