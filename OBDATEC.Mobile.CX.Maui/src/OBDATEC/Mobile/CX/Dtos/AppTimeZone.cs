namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A time zone offered for scheduling a gift card: its id, the short name shown and the tz
/// database name.
/// </summary>
public class AppTimeZone
{
    public int Id { get; set; }
    public string Abbreviation { get; set; }
    public string TzdbName { get; set; }
    public string Description { get; set; }
}
