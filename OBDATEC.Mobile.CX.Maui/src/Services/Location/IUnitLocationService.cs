/*
 * Declares one store location's view: address, coordinates, ids, open state, pickup types,
 * scheduling, time zone and tax rate, with a Dtos.Location set through SetLocation or the settable
 * Location property. Region checks come as MatchesRegion overloads over strings or ints, taking
 * include and exclude lists or a default value. LocationOrderingAvailability lists four ordering
 * states.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Services.Location;

public interface IUnitLocationService
{
    IEnumerable<PickupTypeViewModel> MobileOrderingPickupTypes { get; }
    IEnumerable<PickupTypeViewModel> LocationPickupTypes { get; }
    PickupTypeViewModel GetPickupType(PickupType pickupType);
    PickupTypeViewModel GetDefaultPickupType();
    DeliveryServiceProviderConfig GetDspConfig();
    bool IsDriveThruLaneEnabled { get; }
    bool IsDigitalDriveThruOnly { get; }
    bool IsDigitalDriveThruPickupTypeEnabled { get; }
    List<string> Amenities { get; set; }
    ScheduleDetailService Scheduling { get; }
    bool IsMobileOrderingEnabled { get; }
    bool IsStoreClosingShortly { get; }
    bool IsStoreOpeningInTwentyFourHrs { get; }
    bool HasOnlineOrdering { get; }
    bool IsDigital { get; }
    bool IsOpen { get; }
    /// <summary>
    /// Id is settable, while Unit and Region are read-only.
    /// </summary>
    int Id { get; set; }
    int Unit { get; }
    int Region { get; }
    string City { get; }
    string Name { get; }
    string NickName { get; }
    string OpenStatus { get; }
    Dtos.Location Location { get; set; }
    double Latitude { get; }
    double Longitude { get; }
    string AddressLine1 { get; }
    string State { get; }
    string ZipCode { get; }
    bool MatchesRegion(IEnumerable<string> regions);
    bool MatchesRegion(IEnumerable<string> includedRegions, IEnumerable<string> excludedRegions);
    /// <summary>
    /// With both string and int include/exclude overloads, a call that passes two null literals is
    /// ambiguous and needs a cast.
    /// </summary>
    bool MatchesRegion(IEnumerable<int> includedRegions, IEnumerable<int> excludedRegions);
    bool MatchesRegion(IEnumerable<string> regions, bool defaultValue);
    bool MatchesRegion(IEnumerable<int> regions, bool defaultValue);
    bool MatchesRegion(string region);
    bool MatchesRegion(int region);
    bool CanPlaceMobileOrderAtLocation { get; }
    bool IsLocationOrderingComingSoon();
    string GetNextOpenHour(PickupTimeRange pickupTimeRange);
    /// <summary>
    /// Returns a nullable TimeSpan, so callers must allow for no next opening hour.
    /// </summary>
    TimeSpan? GetNextOpeningHour(DateTime pickupDateTime, PickupTypeViewModel pickupType);

    void SetLocation(Dtos.Location location);
    void SetDuration(TimeSpan travelDuration);
    EffectiveTaxRate GetEffectiveTaxRate();
    TimeZoneHelper TimeZone { get; }
}

public enum LocationOrderingAvailability
{
    ComingSoon,
    Closed,
    WillResume,
    Available,
}
