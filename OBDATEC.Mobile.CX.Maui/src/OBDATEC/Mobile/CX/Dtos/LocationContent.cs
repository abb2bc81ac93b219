namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A piece of content a location shows (e.g. a banner), with its audience and the local dates and
/// daily hours it shows in.
/// </summary>
public class LocationContent
{
    public ContentType Type { get; set; }
    public ContentDisplayDestination Destination { get; set; }
    public CardAudience Audience { get; set; }
    public TimeSpan? DailyStartTimeLocal { get; set; }
    public TimeSpan? DailyEndTimeLocal { get; set; }
    public DateTime? StartDateTimeLocal { get; set; }
    public DateTime? EndDateTimeLocal { get; set; }
    public int Sort { get; set; }
}
