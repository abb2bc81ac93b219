/*
 * A request body carrying a single token string.
 */
namespace OBDATEC.Mobile.CX.Dtos.PopID;

public class PopIdTokenRequest
{
    public string Token { get; set; }
}
