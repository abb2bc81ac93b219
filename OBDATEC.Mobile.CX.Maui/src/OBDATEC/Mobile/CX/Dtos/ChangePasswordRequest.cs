/*
 * Current and new passwords, sent together with a refresh token.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ChangePasswordRequest
{
    public string Password { get; set; }
    public string NewPassword { get; set; }
    public string RefreshToken { get; set; }
}
