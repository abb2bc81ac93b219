/*
 * A selectable vehicle color; its Id goes into CheckInVehicleDetails.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CheckInVehicleColor
{
    public int Id { get; set; }
    public string VehicleColor { get; set; }
}
