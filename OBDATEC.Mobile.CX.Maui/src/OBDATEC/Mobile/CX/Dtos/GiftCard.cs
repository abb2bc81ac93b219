/*
 * Holds a gift card's number and balance; a null IsActivated stays distinct from false.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GiftCard
{
    public string Number { get; set; }
    public decimal Balance { get; set; }
    public bool? IsActivated { get; set; }
}
