/*
 * New UTC pickup time or immediate pickup; PickupType may stay null.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ChangePickupTimeRequest
{
    public DateTime PickupTimeUtc { get; set; }
    public bool IsImmediate { get; set; }
    public PickupType? PickupType { get; set; }
}
