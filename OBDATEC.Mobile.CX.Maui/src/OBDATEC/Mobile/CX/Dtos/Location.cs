using OBDATEC.Mobile.CX.Dtos.Fees;
using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A restaurant: where it is, how to reach it, what it offers (Capabilities, the pickup types it
/// takes for mobile orders, the service areas closed in an emergency), its hours, taxes,
/// fees and delivery settings. Distance and Duration are filled in for the user's position.
/// </summary>
public class Location
{
    public int Id { get; set; }
    public string LocationName { get; set; }
    public string NickName { get; set; }
    public int Unit { get; set; }
    public int Region { get; set; }
    public int Zone { get; set; }
    public int Area { get; set; }
    public string Address1 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
    public string Phone { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public string TimeZone { get; set; }
    public double? Distance { get; set; }
    public double? SortDistance { get; set; }
    public TimeSpan? Duration { get; set; }
    public bool IsFavorite { get; set; }
    public string OpenStatus { get; set; }
    public string OpenInfo { get; set; }
    public List<string> Capabilities { get; set; }
    public List<PickupType> PickupTypes { get; set; }
    public List<ServiceArea> EmergencyClosedServiceAreas { get; set; }
    public List<ServiceAreaSchedule> ServiceAreaSchedules { get; set; }
    public TakeoutMode TakeoutMode { get; set; }
    public DriveThruMode DriveThruMode { get; set; }
    public DriveThruLaneInfo DriveThruLaneInfo { get; set; }
    public bool IsCurbsideCheckInEnabled { get; set; }
    public OperatingPartnerInfo OperatingPartnerInfo { get; set; }
    public string OrderNumberFormat { get; set; }
    public List<EffectiveTaxRate> TaxRates { get; set; }
    public List<ServiceFee> Fees { get; set; }
    public DeliveryServiceProviderConfig DefaultDSPConfig { get; set; }
    public List<DspConfigSchedule> DspConfigSchedules { get; set; }
    public List<LocationContent> Content { get; set; }

    public bool HasAmenity(string amenity)
    {
        return Capabilities?.Any(c => string.Equals(c, amenity, StringComparison.OrdinalIgnoreCase)) ?? false;
    }

    /// <summary>
    /// Whether mobile orders here can use the pickup type.
    /// </summary>
    public bool IsPickupTypeSupported(PickupTypeItem pickupTypeItem)
    {
        return pickupTypeItem != null && (PickupTypes?.Contains(pickupTypeItem.PickupType) ?? false);
    }

    public bool ServiceAreaEmergencyClosed(ServiceArea serviceArea)
    {
        return EmergencyClosedServiceAreas?.Contains(serviceArea) ?? false;
    }

    /// <summary>
    /// A pickup type is closed when every service area it is served from is.
    /// </summary>
    public bool PickupTypeEmergencyClosed(PickupTypeItem pickupTypeItem)
    {
        return pickupTypeItem?.ServiceAreas?.Any() == true && pickupTypeItem.ServiceAreas.All(ServiceAreaEmergencyClosed);
    }

    /// <summary>
    /// The street on one line and the city on the next: "1 Main St\nAustin, TX 78701".
    /// </summary>
    public string GetLocationAddress()
    {
        return $"{Address1}\n{City}, {State} {Zip}";
    }

    /// <summary>
    /// The address on one line: "1 Main St, Austin, TX 78701".
    /// </summary>
    public string GetFormatedLocationAddress()
    {
        return $"{Address1}, {City}, {State} {Zip}";
    }
}
