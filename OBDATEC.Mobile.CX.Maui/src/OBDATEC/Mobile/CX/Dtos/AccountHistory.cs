namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The account's activities and its points summary, cached together.
/// </summary>
public class AccountHistory
{
    public List<AccountActivity> Activities { get; set; }
    public AccountSummary Summary { get; set; }
}
