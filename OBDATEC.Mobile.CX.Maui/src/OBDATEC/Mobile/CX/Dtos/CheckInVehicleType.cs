/*
 * A selectable vehicle type; its Id goes into CheckInVehicleDetails.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CheckInVehicleType
{
    public int Id { get; set; }
    public string VehicleType { get; set; }
}
