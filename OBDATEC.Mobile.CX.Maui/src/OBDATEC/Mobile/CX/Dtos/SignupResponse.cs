/*
 * The new account's user together with its access and refresh tokens.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class SignupResponse
{
    public User User { get; set; }
    public TokenInfo TokenInfo { get; set; }
}
