/*
 * A payment type and a token, both as strings, for a request body.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PaymentTypeRequest
{
    public string PaymentType { get; set; }
    public string Token { get; set; }
}
