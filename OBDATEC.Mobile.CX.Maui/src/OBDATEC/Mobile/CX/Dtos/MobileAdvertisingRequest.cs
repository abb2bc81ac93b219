namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Carries an advertising id together with a Facebook user id and a user id.
/// </summary>
public class MobileAdvertisingRequest
{
    public string AdvertisingId { get; set; }
    public string FacebookUserId { get; set; }
    public string UserId { get; set; }
}
