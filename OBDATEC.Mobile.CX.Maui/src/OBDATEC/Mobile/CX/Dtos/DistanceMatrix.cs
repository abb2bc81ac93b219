/*
 * Travel distance in miles, which may be null, and travel duration.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class DistanceMatrix
{
    public double? DistanceMiles { get; set; }
    public TimeSpan TravelDuration { get; set; }
}
