/*
 * Public IPv4 and IPv6 addresses, held as strings.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PublicIPAddress
{
    public string IPv4Address { get; set; }
    public string IPv6Address { get; set; }
}
