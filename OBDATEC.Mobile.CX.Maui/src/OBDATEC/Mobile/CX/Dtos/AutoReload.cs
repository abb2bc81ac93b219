namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Reload ReloadAmount with the card of Token when the balance falls below MinimumBalance.
/// </summary>
public class AutoReload
{
    public double MinimumBalance { get; set; }
    public double ReloadAmount { get; set; }
    public string Token { get; set; }
}
