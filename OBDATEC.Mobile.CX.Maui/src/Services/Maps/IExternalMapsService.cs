/*
 * Declares opening an external map at given coordinates, optionally through a chosen map link,
 * building that link's URL and listing the map links.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Maps;

public interface IExternalMapsService
{
    Task OpenExternalMapAsync(double latitude, double longitude);
    Task OpenExternalMapAsync(ExternalMapLink externalMapLink, double latitude, double longitude);
    string GetMapsUrl(ExternalMapLink externalMapLink, double latitude, double longitude);
    Task<List<ExternalMapLink>> GetExternalMapLinks();
}
