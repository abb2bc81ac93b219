/*
 * Observable map state. The toolkit's source generator turns each private field into a public
 * property that raises change notifications, e.g. milesRadius becomes MilesRadius.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Models;

public partial class MapLocation : ObservableObject
{
    [ObservableProperty]
    private CustomMapPin selectedCustomMapPin;

    [ObservableProperty]
    private Microsoft.Maui.Devices.Sensors.Location position;

    [ObservableProperty]
    private double milesRadius;

    [ObservableProperty]
    private double? distanceInMiles;

    [ObservableProperty]
    private double heightDegrees;

    [ObservableProperty]
    private double widthDegrees;
}
