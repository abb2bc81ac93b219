/*
 * The reply to a session request: a client url and a payload string.
 */
namespace OBDATEC.Mobile.CX.Dtos.Payment.Paze;

public class SessionResponse
{
    public string ClientUrl { get; set; }
    public string Payload { get; set; }
}
