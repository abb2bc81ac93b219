namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// An email and password login, with an optional intent that is null unless set.
/// </summary>
public class LoginRequest
{
    public string Email { get; set; }
    public string Password { get; set; }
    public LoginIntent? Intent { get; set; }
}
