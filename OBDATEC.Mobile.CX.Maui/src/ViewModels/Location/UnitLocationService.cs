/*
 * Wraps one location record as a store view model and answers ordering, schedule, region and
 * content questions about it. SetLocation stores the record, copies its display fields and
 * capabilities, then builds the ScheduleDetailService from the record and its time zone; most
 * members read Location, Amenities or Scheduling without null checks, so they expect SetLocation
 * to have run first. Pickup types and service areas are derived from the record on first read and
 * kept in fields. Open-state checks combine those pickup types with the schedule and with the
 * record's emergency-closure and capability data.
 */
using OBDATEC.Mobile.CX.Maui.Extensions;
using System.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Dtos.Pricing;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Location;

public class UnitLocationService : IUnitLocationService
{
    /// <summary>
    /// Filled on the first read of TimeZone. SetLocation reads TimeZone while building the
    /// schedule, so the field is set before GetDspConfig() reads it directly.
    /// </summary>
    private TimeZoneHelper timeZone;
    private IEnumerable<PickupTypeViewModel> locationPickupTypes;
    private IEnumerable<PickupTypeViewModel> mobileOrderingPickupTypes;
    private List<ServiceArea> locationServiceAreas;
    private readonly ISecurityContextProvider securityContext;
    private readonly IPickupTimeService pickupTimeService;

    /// <summary>
    /// Leaves securityContext and pickupTimeService null, so GetSortedContentForType and
    /// GetNextOpenHour need the two-argument constructor.
    /// </summary>
    public UnitLocationService()
    {

    }

    public UnitLocationService(ISecurityContextProvider securityContext, IPickupTimeService pickupTimeService) : this()
    {
        this.securityContext = securityContext;
        this.pickupTimeService = pickupTimeService;
    }

    public void SetLocation(Dtos.Location location)
    {
        Location = location;
        SelfPopulate();
    }

    public Dtos.Location Location { get; set; }

    public int Id { get; set; }

    public string Name { get; set; }

    public string AddressLine1 { get; set; }

    public string PhoneNumber { get; set; }

    public double Latitude { get; set; }

    public double Longitude { get; set; }

    public double? Distance { get; set; }

    public string Duration { get; set; }

    /// <summary>
    /// True when Distance is null or 0, or Duration is null or empty. For example, Distance 2.4
    /// with Duration "" still needs data.
    /// </summary>
    public bool NeedsDistanceOrDuration => Distance == null || Distance == 0 || string.IsNullOrEmpty(Duration);

    public int Unit { get; private set; }

    public int Region { get; private set; }

    public string City { get; private set; }

    public string State { get; private set; }

    public string ZipCode { get; private set; }

    public string NickName { get; set; }

    public List<string> Amenities { get; set; }

    public ScheduleDetailService Scheduling { get; private set; }

    public TaxRoundingType? LocationTaxRoundingType => Location?.TaxRates?.HighestEffectiveRate()?.TaxRoundingType;

    public bool IsFavorite { get; set; }

    /// <summary>
    /// Returns true on the first service area, within a pickup type matching the location's
    /// amenities, that the schedule reports open. The set only stops an area shared by several
    /// pickup types from being checked twice.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            var locationPickupTypesAvailable = LocationPickupTypes;

            HashSet<ServiceArea> serviceAreas = new();

            foreach (var pickupType in locationPickupTypesAvailable)
            {
                if (!pickupType.MatchesAmenities(Location))
                {
                    continue;
                }
                foreach (var sa in pickupType.ServiceAreas)
                {
                    if (serviceAreas.Contains(sa))
                    {
                        continue;
                    }
                    if (Scheduling.IsServiceAreaOpen(sa))
                    {
                        return true;
                    }
                    serviceAreas.Add(sa);
                }
            }
            return false;
        }
    }

    public string TimeZoneName { get; private set; }

    /// <summary>
    /// Resolved once, from the name and coordinates copied by SetBasicProperties, and then reused.
    /// </summary>
    public TimeZoneHelper TimeZone
    {
        get
        {
            if (timeZone is null)
            {
                timeZone = TimeZoneHelper.FromLocation(TimeZoneName, Latitude, Longitude);
            }

            return timeZone;
        }
    }

    public string OperatingPartnerName { get; set; }

    /// <summary>
    /// Needs both an enabled mobile-ordering pickup type and the exact, case-sensitive
    /// "Mobile-Order" entry in Amenities.
    /// </summary>
    public bool IsMobileOrderingEnabled => MobileOrderingPickupTypes.Any(p => IsPickupTypeEnabled(p)) && Amenities.Contains("Mobile-Order");


    /// <summary>
    /// True while the store is open and at least one service area is free of emergency closure, but
    /// no service area passes IsStoreOpenAfter with the argument 20.
    /// </summary>
    public bool IsStoreClosingShortly => LocationServiceAreas.Any(s => IsServiceAreaEnabled(s)) && Scheduling.IsOpen && !LocationServiceAreas.Any(s => Scheduling.IsStoreOpenAfter(20, s));

    /// <summary>
    /// Needs an area free of emergency closure, and then either the store is open now or some
    /// service area opens within twenty-four hours.
    /// </summary>
    public bool IsStoreOpeningInTwentyFourHrs => LocationServiceAreas.Any(s => IsServiceAreaEnabled(s)) && (Scheduling.IsOpen || !Scheduling.IsOpen && LocationServiceAreas.Any(s => Scheduling.IsOpeningInTwentyFourHours(s)));

    public bool HasOnlineOrdering => Amenities.Contains("Mobile-Order");

    /// <summary>
    /// A pickup type counts only if it matches the location's amenities and the location has not
    /// closed it for an emergency.
    /// </summary>
    public bool IsPickupTypeEnabled(PickupTypeViewModel pickupType)
    {
        return pickupType.MatchesAmenities(Location) && !Location.PickupTypeEmergencyClosed(pickupType.PickupTypeItem);
    }

    public bool IsServiceAreaEnabled(ServiceArea serviceArea)
    {
        return !Location.ServiceAreaEmergencyClosed(serviceArea);
    }

    public string TodayStatus => Location?.OpenStatus + " Today";

    /// <summary>
    /// A lone mobile-ordering pickup type other than curbside or front counter is named in the
    /// text. For example, a single drive-thru type gives "&lt;status&gt; &lt;info&gt; (&lt;item
    /// text&gt; Only)"; otherwise the result is just status and info.
    /// </summary>
    public string OpenStatus
    {
        get
        {
            var serviceArea = MobileOrderingPickupTypes?.FirstOrDefault();
            if (MobileOrderingPickupTypes?.Count() == 1 && serviceArea?.PickupType != PickupType.CurbsideServices && serviceArea?.PickupType != PickupType.FrontCounter)
            {
                return $"{Location?.OpenStatus} {Location?.OpenInfo} ({serviceArea?.PickupTypeItem?.Text} Only)";
            }
            return Location?.OpenStatus + " " + Location?.OpenInfo;
        }
    }

    public bool MatchesRegion(IEnumerable<string> regions)
    {
        return MatchesRegion(regions, false);
    }

    /// <summary>
    /// An empty or null include list matches every location, and an empty or null exclude list
    /// excludes none. For example, no includes and excludes ["12"] with Location.Zone 12 gives
    /// false.
    /// </summary>
    public bool MatchesRegion(IEnumerable<string> includedRegions, IEnumerable<string> excludedRegions)
    {
        return MatchesRegion(includedRegions, true) && !MatchesRegion(excludedRegions, false);
    }

    public bool MatchesRegion(IEnumerable<int> includedRegions, IEnumerable<int> excludedRegions)
    {
        return MatchesRegion(includedRegions, true) && !MatchesRegion(excludedRegions, false);
    }

    public bool MatchesRegion(IEnumerable<string> regions, bool defaultValue)
    {
        return (regions?.Any() == true) ? regions.Any(r => MatchesRegion(r)) : defaultValue;
    }

    public bool MatchesRegion(IEnumerable<int> regions, bool defaultValue)
    {
        return (regions?.Any() == true) ? regions.Any(r => MatchesRegion(r)) : defaultValue;
    }
    
    /// <summary>
    /// A string that does not parse as an integer matches nothing.
    /// </summary>
    public bool MatchesRegion(string region)
    {
        return int.TryParse(region, out var regionId) && MatchesRegion(regionId);
    }

    /// <summary>
    /// The id may match any of the four levels of the location hierarchy, so one number can match
    /// at region, zone, area or unit level.
    /// </summary>
    public bool MatchesRegion(int region)
    {
        return Location.Region == region ||
            Location.Zone == region ||
            Location.Area == region ||
            Location.Unit == region;
    }

    /// <summary>
    /// Without tax rates the fallback is a zero rate with currency rounding, effective since 1900
    /// UTC, so callers always get a usable rate.
    /// </summary>
    public EffectiveTaxRate GetEffectiveTaxRate()
    {
        return Location?.TaxRates?.HighestEffectiveRate() ?? new EffectiveTaxRate
        {
            TaxRate = decimal.Zero,
            TaxRoundingType = TaxRoundingType.Currency,
            EffectiveUtc = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)
        };
    }

    /// <summary>
    /// The pickup type flagged IsNone, or null if the list has none.
    /// </summary>
    public PickupTypeViewModel GetDefaultPickupType()
    {
        return LocationPickupTypes.FirstOrDefault(p => p.IsNone);
    }

    /// <summary>
    /// A null matrix leaves both Distance and Duration unchanged.
    /// </summary>
    public void SetDistance(DistanceMatrix distanceMatrix)
    {
        if (distanceMatrix is not null) { 
            Distance = distanceMatrix.DistanceMiles;
            SetDuration(distanceMatrix.TravelDuration);
        }
    }

    public void SetDuration(TimeSpan travelDuration)
    {
        // A span of 1:05 gives "1 h 5 min"; 0:45 gives "45 min".
        Duration = travelDuration.Hours > 0 ? $"{travelDuration:%h} h {travelDuration:%m} min" : $"{travelDuration:%m} min";
    }

    /// <summary>
    /// Keeps pickup item types shown in pickup time plus the "none" entry. If Location is null,
    /// takeout mode defaults to Off and drive-thru mode to On.
    /// </summary>
    public IEnumerable<PickupTypeViewModel> LocationPickupTypes => 
        locationPickupTypes ??= new PickupTypeItems()
            .Where(p => p.IncludeInPickupTime || p.IsNone)
            .Select(p => new PickupTypeViewModel(p, Location?.TakeoutMode ?? TakeoutMode.Off, Location?.DriveThruMode ?? DriveThruMode.On));
    
    public IEnumerable<PickupTypeViewModel> MobileOrderingPickupTypes => 
        mobileOrderingPickupTypes ??= LocationPickupTypes.Where(p => Location.IsPickupTypeSupported(p.PickupTypeItem));

    public List<ServiceArea> LocationServiceAreas
    {
        get
        {
            // Distinct union of the service areas of every pickup type the location supports for
            // mobile ordering.
            locationServiceAreas ??= MobileOrderingPickupTypes
                .SelectMany(p => p.ServiceAreas)
                .Distinct()
                .ToList();
            return locationServiceAreas;
        }
    }

    public PickupTypeViewModel GetPickupType(PickupType pickupType)
    {
        return LocationPickupTypes.FirstOrDefault(p => p.PickupType == pickupType);
    }

    private void SelfPopulate()
    {
        // Basic properties must come first: SetSchedule reads TimeZone, which resolves from
        // TimeZoneName, Latitude and Longitude set there.
        SetBasicProperties();
        SetAmenities();
        SetSchedule();
    }

    private void SetBasicProperties()
    {
        Id = Location.Id;
        Name = Location.LocationName;
        AddressLine1 = Location.Address1;
        // A blank nickname falls back to the location name.
        NickName = !string.IsNullOrWhiteSpace(Location.NickName) ? Location.NickName : Location.LocationName;
        Distance = Location.Distance;
        Latitude = Location.Latitude;
        Longitude = Location.Longitude;
        PhoneNumber = Location.Phone;
        Unit = Location.Unit;
        Region = Location.Region;
        City = Location.City;
        State = Location.State;
        ZipCode = Location.Zip;
        TimeZoneName = Location.TimeZone;
        OperatingPartnerName = Location.OperatingPartnerInfo?.DisplayName;

        // This format differs from SetDuration. For example, 1 day 3 h gives "1d 3hr", 2 h 5 min
        // gives "2hr 5min" and 40 min gives "40 min".
        if (Location.Duration.HasValue)
        {
            if (Location.Duration.Value.Days > 0)
            {
                Duration = $"{Location.Duration.Value.Days}d {Location.Duration.Value.Hours}hr";
            }
            else if (Location.Duration.Value.Hours > 0)
            {
                Duration = $"{Location.Duration.Value.Hours}hr {Location.Duration.Value.Minutes}min";
            }
            else
            {
                Duration = $"{Location.Duration.Value.Minutes} min";
            }
        }

        IsFavorite = Location.IsFavorite;
    }

    /// <summary>
    /// Compares case-insensitively against the raw capabilities, unlike the copied Amenities list
    /// used elsewhere.
    /// </summary>
    public bool HasAmenity(string amenity) => Location?.Capabilities?.Any(s => string.Equals(s, amenity, StringComparison.OrdinalIgnoreCase)) ?? false; 

    private void SetAmenities()
    {
        // Copies capabilities into a new list, so Amenities is never null after SetLocation even
        // without capabilities.
        Amenities = (Location.Capabilities ?? new List<string>()).ToList();
    }

    internal DateTime GetStoreTime()
    {
        return Scheduling.GetStoreTime();
    }

    internal DateTime GetStoreTime(DateTime dateTimeUtc)
    {
        return Scheduling.GetStoreTime(dateTimeUtc);
    }

    /// <summary>
    /// Takes the earliest next opening hour over the pickup type's service areas. For example,
    /// areas giving 07:00 and 06:30 return 06:30; null when no area gives a value or the pickup
    /// type has none.
    /// </summary>
    public TimeSpan? GetNextOpeningHour(DateTime pickupDateTime, PickupTypeViewModel pickupType)
    {
        TimeSpan? nextOpeningHour = null;
        if (pickupType?.ServiceAreas != null)
        {
            foreach (var serviceArea in pickupType.ServiceAreas)
            {
                var openingHour = Scheduling.GetNextOpeningHour(pickupDateTime, serviceArea);
                if (openingHour.HasValue)
                {
                    if (nextOpeningHour.HasValue)
                    {
                        if (openingHour < nextOpeningHour)
                        {
                            nextOpeningHour = openingHour;
                        }
                    }
                    else
                    {
                        nextOpeningHour = openingHour;
                    }
                }
            }
        }
        return nextOpeningHour;
    }
 
    /// <summary>
    /// Closed when mobile ordering is off, when the store is neither open nor opening within a day,
    /// or when it is closing shortly and the opening check also fails.
    /// </summary>
    public bool IsStoreClosedForOrdering()
    {
        return !IsMobileOrderingEnabled ||
               (!IsOpen &&
                !IsStoreOpeningInTwentyFourHrs) ||
               IsStoreClosingShortly && !IsStoreOpeningInTwentyFourHrs;
    }

    private void SetSchedule()
    {
        Scheduling = new ScheduleDetailService(Location, TimeZone);
    }

    public DeliveryServiceProviderConfig GetDspConfig() => GetDspConfig(timeZone.Now);

    public DeliveryServiceProviderConfig GetDspConfig(DateTime deliveryDateTime)
    {
        if (Location?.DspConfigSchedules?.Any() == true)
        {
            foreach (var dspSchedule in Location.DspConfigSchedules)
            {
                // The first schedule whose days cover the delivery time (store time, as the
                // overload above passes it) gives the config.
                var scheduledWeek = new ScheduleWeek(TimeZone, dspSchedule.Days);
                if (scheduledWeek.IsOpenAtStoreTime(deliveryDateTime))
                {
                    return dspSchedule.DspConfig;
                }
            }
        }
        // Used when no schedule covers the time or the location has no schedules.
        return Location?.DefaultDSPConfig;
    }

    /// <summary>
    /// Also refuses locations marked "REW" that lack "Mobile-Order", which
    /// IsLocationOrderingComingSoon reports.
    /// </summary>
    public bool CanPlaceMobileOrderAtLocation =>
        IsMobileOrderingEnabled && (IsOpen || IsStoreOpeningInTwentyFourHrs) &&
        !IsLocationOrderingComingSoon() && !IsStoreClosingShortly;

    /// <summary>
    /// Returns null, not an empty list, both when the location has no content and when nothing
    /// passes the filters.
    /// </summary>
    public List<LocationContent> GetSortedContentForType(ContentType contentType)
    {
        if (Location.Content == null || Location.Content?.Count == 0)
        {
            return null;
        }

        var filteredCards = new List<LocationContent>();
        var timeNow = GetStoreTime();

        foreach (var content in Location.Content)
        {
            if (content.Type != contentType)
            {
                continue;
            }
            // Only banner-bound content is kept: destination Banners or Both.
            if (content.Destination != ContentDisplayDestination.Banners && content.Destination != ContentDisplayDestination.Both)
            {
                continue;
            }
            // Anonymous-only content is dropped for a valid session, and signed-in-only content
            // for an invalid one.
            if (content.Audience != CardAudience.Everyone &&
                (content.Audience == CardAudience.AnonymousUsersOnly && securityContext.IsSessionValid ||
                 content.Audience == CardAudience.SignedInUsersOnly && !securityContext.IsSessionValid))
            {
                continue;
            }

            // Start dates are inclusive and end dates exclusive, all compared with store time. For
            // example, an end of 18:00 hides the card at 18:00 exactly.
            var isDailyAvailable = content.DailyStartTimeLocal.IsAvailable(content.DailyEndTimeLocal, timeNow);
            var isStartDateAvailable = content.StartDateTimeLocal == null || timeNow >= content.StartDateTimeLocal;
            var isEndDateAvailable = content.EndDateTimeLocal == null || timeNow < content.EndDateTimeLocal;

            if (isStartDateAvailable && isEndDateAvailable && isDailyAvailable)
            {
                filteredCards.Add(content);
            }
        }

        if (filteredCards.Count > 0)
        {
            // Lower Sort values come first.
            return filteredCards.OrderBy(x => x.Sort).ToList();
        }

        return null;
    }

    public bool IsLocationOrderingComingSoon()
    {
        // Both checks ignore case.
        return Amenities.Contains("REW", StringComparer.OrdinalIgnoreCase) && !Amenities.Contains("Mobile-Order", StringComparer.OrdinalIgnoreCase);
    }

    public string GetNextOpenHour(PickupTimeRange pickupTimeRange)
    {
        // A start whose calendar date lies after the device clock's current time reads "Tomorrow
        // at"; a start today reads "at".
        string dayOfWeek = pickupTimeRange.StartTime.Date > DateTime.Now
            ? "Tomorrow at {0}"
            : "at {0}";

        string time = pickupTimeService.GetDisplayableTime(TimeZone, pickupTimeRange.StartTime, pickupTimeRange.StartTimeUtc,
            pickupTimeRange.EndTimeUtc);

        return string.Format(dayOfWeek, time);
    }

    public bool IsDriveThruLaneEnabled => Location?.DriveThruLaneInfo != null;

    public bool IsDigitalDriveThruOnly => Location?.DriveThruMode == DriveThruMode.DigitalOnly;

    /// <summary>
    /// Only for digital-only drive-thru locations. The drive-thru pickup type must be supported for
    /// mobile ordering and pass IsPickupTypeEnabled.
    /// </summary>
    public bool IsDigitalDriveThruPickupTypeEnabled
    {
        get
        {
            if (!IsDigitalDriveThruOnly)
                return false;

            var serviceArea = MobileOrderingPickupTypes?.FirstOrDefault(x => x.PickupType == PickupType.DriveThru);
            if (serviceArea is null)
                return false;

            return IsPickupTypeEnabled(serviceArea);
        }
    }

    public bool IsDigital => Location?.HasAmenity("Digital") ?? false;
}
