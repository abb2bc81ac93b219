namespace OBDATEC.Mobile.CX.Dtos;

public class PushRegistrationRequest
{
    public string DeviceToken { get; set; }
    public PlatformType Platform { get; set; }
}
