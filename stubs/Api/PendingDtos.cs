// Stand-in for the app's backend: the app's Location DTO, which the linked Dtos folder lacks yet;
// the members the backend sets, as the app's Location (being written) has them. Goes when it lands.
namespace OBDATEC.Mobile.CX.Dtos;

public class Location
{
    public int Id { get; set; }
    public string Unit { get; set; }
    public string Region { get; set; }
    public string Zone { get; set; }
    public string Area { get; set; }
    public string LocationName { get; set; }
    public string NickName { get; set; }
    public string Address1 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
    public string Phone { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string TimeZone { get; set; }
    public double? Distance { get; set; }
    public TimeSpan? Duration { get; set; }
    public bool IsFavorite { get; set; }
    public string OpenStatus { get; set; }
    public string OpenInfo { get; set; }
    public List<string> Capabilities { get; set; }
    public List<PickupType> PickupTypes { get; set; }
    public List<Pricing.EffectiveTaxRate> TaxRates { get; set; }
    public DriveThruMode DriveThruMode { get; set; }
    public TakeoutMode TakeoutMode { get; set; }
    public bool IsCurbsideCheckInEnabled { get; set; }
}
