using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// A location's pin on the map: where it is, how far away (when the location knows its distance),
/// the radius to show around it, and the marker the map drew for it.
/// </summary>
public partial class CustomMapPin : ObservableObject
{
    public CustomMapPin(IUnitLocationService location)
    {
        LocationId = location.Id;
        Position = new Microsoft.Maui.Devices.Sensors.Location(location.Latitude, location.Longitude);
        Miles = (location as UnitLocationService)?.Distance is double distance ? Math.Round(distance, 1) : null;
        SortMiles = (location as UnitLocationService)?.Distance;
        CanPlaceOrdersAtLocation = location.CanPlaceMobileOrderAtLocation;
    }

    [ObservableProperty]
    private bool isSelected;

    public int LocationId { get; }

    public Microsoft.Maui.Devices.Sensors.Location Position { get; }

    public double? Miles { get; }

    public double? SortMiles { get; }

    public bool CanPlaceOrdersAtLocation { get; }

    public double Radius { get; set; }

    public string MarkerId { get; set; }

    public string MarkerImage { get; set; } = "ic_location_pin_dark.png";

    public string SelectedMarkerImage { get; set; } = "ic_white_location_ping.png";
}
