/*
 * Asks whether a user exists for an access token or email under a given login type.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserExistsRequest
{
    public string AccessTokenOrEmail { get; set; }
    public string LoginType { get; set; }
}
