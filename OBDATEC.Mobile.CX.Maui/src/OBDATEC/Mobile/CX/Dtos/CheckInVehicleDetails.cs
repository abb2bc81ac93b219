/*
 * Ids of the chosen vehicle color and vehicle type for check-in.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class CheckInVehicleDetails
{
    public int VehicleColorId { get; set; }
    public int VehicleTypeId { get; set; }
}
