/*
 * GETs the base address root and returns the body as a string.
 */
using Refit;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface IIPifyApi
{
    [Get("/")]
    Task<string> GetMyIPAddressAsync();
}
