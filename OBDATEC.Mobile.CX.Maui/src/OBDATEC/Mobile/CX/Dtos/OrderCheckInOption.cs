namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Lists the vehicle types and colors available for check-in.
/// </summary>
public class OrderCheckInOption
{
    public List<CheckInVehicleType> CheckInVehicleTypes { get; set; }
    public List<CheckInVehicleColor> CheckInVehicleColors { get; set; }
}
