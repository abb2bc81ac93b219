/*
 * One offered pickup slot: its local start, UTC start and end, display text pieces, flags, and the
 * pickup types it allows.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PickupTimeRange
{
    public DateTime StartTime { get; set; }
    public DateTime StartTimeUtc { get; set; }
    public DateTime EndTimeUtc { get; set; }
    public string DisplayTimeRange { get; set; }
    public string Prefix { get; set; }
    public string Suffix { get; set; }
    public bool IsImmediate { get; set; }
    public bool IsSelectable { get; set; }
    public List<PickupType> AvailablePickupTypes { get; set; }
}
