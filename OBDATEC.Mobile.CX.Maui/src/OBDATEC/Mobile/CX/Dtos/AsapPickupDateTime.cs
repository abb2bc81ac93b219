namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// One end of an ASAP pickup window, in UTC and in the location's local time.
/// </summary>
public class AsapPickupDateTime
{
    public DateTime Utc { get; set; }
    public DateTime Local { get; set; }
}
