/*
 * Card fields to update, with the expiry month and year kept as strings.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UpdateCardInfo
{
    public string Id { get; set; }
    public string ExpirationMonth { get; set; }
    public string ExpirationYear { get; set; }
    public string ZipCode { get; set; }
}
