namespace OBDATEC.Mobile.CX.Dtos;

public class PublicIPAddress
{
    public string IPAddress { get; set; }
}
