/*
 * Check-in choices beyond the base option: parking spaces, tables, their optional capacities, and
 * whether check-in can change.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CheckInOptions : OrderCheckInOption
{
    public bool AllowChangeCheckIn { get; set; }
    public List<string> ParkingSpaces { get; set; }
    public int? MaxParkingCapacity { get; set; }
    public List<string> Tables { get; set; }
    public int? MaxTableCapacity { get; set; }
}
