/*
 * Groups a location's price entries and availability periods with a concurrency stamp string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class LocationEntityPrices
{
    public string ConcurrencyStamp { get; set; }
    public List<LocationEntityPrice> Prices { get; set; }
    public List<LocationEntityAvailability> Availabilities { get; set; }
}
