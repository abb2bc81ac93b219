namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The check-in state of an order: whether it needs one, the spot it was made at and its times.
/// </summary>
public class CheckInInfo
{
    public bool IsCheckInRequired { get; set; }
    public string CheckInIndicator { get; set; }
    public DateTime? CheckedInTimeUtc { get; set; }
    public DateTime? CheckInExpirationTimeUtc { get; set; }
}
