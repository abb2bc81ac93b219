/*
 * One card image offered for a gift card: its id, URL and description.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class CardImage
{
    public int Id { get; set; }
    public string Url { get; set; }
    public string Description { get; set; }
}
