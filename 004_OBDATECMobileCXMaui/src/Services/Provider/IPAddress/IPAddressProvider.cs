using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;

namespace OBDATEC.Mobile.CX.Maui.Services.Provider.IPAddress;

/// <summary>
/// The device's public addresses as ipify sees them: one client for its IPv4 address, one for its
/// IPv6 address (registered under the keys "IPv4" and "IPv6").
/// </summary>
public class IPAddressProvider : IIPAddressProvider
{
    private readonly IIPifyApi ipv4Api;
    private readonly IIPifyApi ipv6Api;

    public IPAddressProvider([FromKeyedServices("IPv4")] IIPifyApi ipv4Api, [FromKeyedServices("IPv6")] IIPifyApi ipv6Api)
    {
        this.ipv4Api = ipv4Api;
        this.ipv6Api = ipv6Api;
    }

    public Task<string> GetPublicIPv4AddressAsync() => ipv4Api.GetMyIPAddressAsync();

    public Task<string> GetPublicIPv6AddressAsync() => ipv6Api.GetMyIPAddressAsync();

    public async Task<PublicIPAddress> GetPublicIPAddressAsync() => new()
    {
        IPv4Address = await GetPublicIPv4AddressAsync(),
        IPv6Address = await GetPublicIPv6AddressAsync()
    };
}
