namespace OBDATEC.Mobile.CX.Dtos;

public class RefreshTokenRequest
{
    public string RefreshToken { get; set; }
}
