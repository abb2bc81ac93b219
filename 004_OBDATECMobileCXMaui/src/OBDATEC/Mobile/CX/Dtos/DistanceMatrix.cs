namespace OBDATEC.Mobile.CX.Dtos;

public class DistanceMatrix
{
    public double? DistanceMiles { get; set; }
    public double? TravelDuration { get; set; }
}
