namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// One entry of the account history (a visit, a reward, an offer); the times come as UTC.
/// </summary>
public class AccountActivity
{
    public DateTime DateTime { get; set; }
    public DateTime DateTimeUtc { get; set; }
    public string Description { get; set; }
    public int Points { get; set; }
}
