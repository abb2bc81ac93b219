/*
 * A push registration reply: a lowercase success flag and a refresh-token flag.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PushRegistrationResponse
{
    public bool success { get; set; }
    public bool IsRefreshToken { get; set; }
}
