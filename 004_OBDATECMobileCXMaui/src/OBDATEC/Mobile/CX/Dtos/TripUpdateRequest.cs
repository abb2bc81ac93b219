namespace OBDATEC.Mobile.CX.Dtos;

public class TripUpdateRequest
{
    public Dictionary<string, object> Metadata { get; set; }
}
