/*
 * A device token and a platform name, such as PlatformType.Android, for push registration.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PushRegistrationRequest
{
    public string DeviceToken { get; set; }
    public string Platform { get; set; }
}
