/*
 * A request body carrying a single payment token string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentTokenRequest
{
    public string Token { get; set; }
}
