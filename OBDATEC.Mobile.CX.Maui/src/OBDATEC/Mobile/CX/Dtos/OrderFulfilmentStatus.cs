/*
 * The outcome for one order: a success flag, a vehicle, and an optional check-in expiry in UTC.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderFulfilmentStatus
{
    public long OrderId { get; set; }
    public bool Success { get; set; }
    public string Vehicle { get; set; }
    public DateTime? CheckInExpirationTimeUtc { get; set; }
}
