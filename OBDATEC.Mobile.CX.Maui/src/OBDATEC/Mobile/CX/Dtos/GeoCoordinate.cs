/*
 * A value-type latitude and longitude pair, both 0 when left unset.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public struct GeoCoordinate
{
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
