/*
 * Search scopes: by fulfillment type, state-wide or country-wide; FulfillmentType is value zero.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum LocationSearchType
{
    FulfillmentType,
    StateWide,
    CountryWide
}
