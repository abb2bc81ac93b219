namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A check-in request: the check-in type, an indicator string and the vehicle details.
/// </summary>
public class OrderCheckInRequest
{
    public CheckInType CheckInType { get; set; }
    public string CheckInIndicator { get; set; }
    public CheckInVehicleDetails CheckInVehicleDetails { get; set; }
}
