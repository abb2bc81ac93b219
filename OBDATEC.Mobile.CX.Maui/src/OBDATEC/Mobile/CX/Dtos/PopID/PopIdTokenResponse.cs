/*
 * A reply holding a token, a uri and cookies, all as strings.
 */
namespace OBDATEC.Mobile.CX.Dtos.PopID;

public class PopIdTokenResponse
{
    public string Token { get; set; }
    public string Uri { get; set; }
    public string Cookies { get; set; }
}
