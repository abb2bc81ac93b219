namespace OBDATEC.Mobile.CX.Dtos;

public class LocationListResponse
{
    public List<Location> Locations { get; set; }
}
