/*
 * An access token and a refresh token, both strings.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class TokenInfo
{
    public string AccessToken { get; set; }
    public string RefreshToken { get; set; }
}
