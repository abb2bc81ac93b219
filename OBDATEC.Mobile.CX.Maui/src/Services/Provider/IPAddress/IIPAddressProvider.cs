/*
 * Looks up the device's public IPv4 and IPv6 addresses one at a time, or both together as a
 * PublicIPAddress.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Provider.IPAddress;

public interface IIPAddressProvider
{
    Task<string> GetPublicIPv4AddressAsync();

    Task<string> GetPublicIPv6AddressAsync();

    Task<PublicIPAddress> GetPublicIPAddressAsync();
}
