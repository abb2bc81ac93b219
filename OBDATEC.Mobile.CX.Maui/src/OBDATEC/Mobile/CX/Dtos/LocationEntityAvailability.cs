/*
 * An availability period from Effective to an optional Expiry, which is open-ended when null.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class LocationEntityAvailability
{
    public DateTime Effective { get; set; }
    public DateTime? Expiry { get; set; }
}
