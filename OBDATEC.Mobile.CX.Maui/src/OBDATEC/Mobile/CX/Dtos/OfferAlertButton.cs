namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// One alert button: its title, an action string and its style.
/// </summary>
public class OfferAlertButton
{
    public string Title { get; set; }
    public string Action { get; set; }
    public OfferAlertButtonStyle Style { get; set; }
}
