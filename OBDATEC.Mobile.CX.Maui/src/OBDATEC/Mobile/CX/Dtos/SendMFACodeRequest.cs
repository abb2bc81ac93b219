/*
 * A request body for sending a code, carrying one token string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SendMFACodeRequest
{
    public string Token { get; set; }
}
