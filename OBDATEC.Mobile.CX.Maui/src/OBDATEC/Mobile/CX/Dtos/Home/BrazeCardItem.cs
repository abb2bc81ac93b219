namespace OBDATEC.Mobile.CX.Dtos.Home;

/// <summary>
/// A Braze content card shown on the home screen as the app's card item.
/// </summary>
public class BrazeCardItem
{
    public string BrazeId { get; set; }
    public CardItem applicationCardItem { get; set; }
}
