/*
 * Carries a card number and its security code for a balance lookup.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GiftCardBalanceRequest
{
    public string CardNumber { get; set; }
    public string SecurityCode { get; set; }
}
