/*
 * Carries only the pickup type to switch to.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ChangePickupTypeRequest
{
    public PickupType PickupType { get; set; }
}
