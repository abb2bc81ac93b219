namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A card as typed in the app, before it is tokenized; never sent as it is.
/// </summary>
public class CardInfoClient
{
    public string Name { get; set; }
    public string Number { get; set; }
    public DateTime ExpirationDate { get; set; }
    public string Cvv { get; set; }
    public string ZipCode { get; set; }
}
