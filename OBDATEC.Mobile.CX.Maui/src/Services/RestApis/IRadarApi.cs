/*
 * Refit contract for a place-search autocomplete and a trip update; the update is authorized by a
 * key the caller passes in as the Authorization header rather than by a static attribute.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Radar;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IRadarApi
    {
        /// <summary>
        /// The template fixes countryCode=US, so every search carries that country code whatever
        /// near holds.
        /// </summary>
        [Get("/search/autocomplete?query={query}&limit={limit}&layers={layers}&near={near}&countryCode=US")]
        Task<RadarAutocompleteSearchResponse> GetAutoCompleteLocationSearchAsync(string query, int limit, string layers, string near);

        [Patch("/trips/{id}")]
        Task<object> UpdateTripAsync(long id, [Body] TripUpdateRequest request, [Header("Authorization")] string key);
    }
}
