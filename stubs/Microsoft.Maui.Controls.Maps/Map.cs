// Stand-in for Microsoft.Maui.Controls.Maps.Map: a View keeping its region and settings (no platform map here); MoveToRegion makes the region the visible one.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Maps;

namespace Microsoft.Maui.Controls.Maps;

public class Map : View
{
    public static readonly BindableProperty MapTypeProperty =
        BindableProperty.Create(nameof(MapType), typeof(MapType), typeof(Map));

    public static readonly BindableProperty IsShowingUserProperty =
        BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map));

    public static readonly BindableProperty IsTrafficEnabledProperty =
        BindableProperty.Create(nameof(IsTrafficEnabled), typeof(bool), typeof(Map));

    public static readonly BindableProperty IsZoomEnabledProperty =
        BindableProperty.Create(nameof(IsZoomEnabled), typeof(bool), typeof(Map), true);

    MapSpan visibleRegion;

    public MapType MapType
    {
        get => (MapType)GetValue(MapTypeProperty);
        set => SetValue(MapTypeProperty, value);
    }

    public bool IsShowingUser
    {
        get => (bool)GetValue(IsShowingUserProperty);
        set => SetValue(IsShowingUserProperty, value);
    }

    public bool IsTrafficEnabled
    {
        get => (bool)GetValue(IsTrafficEnabledProperty);
        set => SetValue(IsTrafficEnabledProperty, value);
    }

    public bool IsZoomEnabled
    {
        get => (bool)GetValue(IsZoomEnabledProperty);
        set => SetValue(IsZoomEnabledProperty, value);
    }

    public MapSpan VisibleRegion
    {
        get => visibleRegion;
        private set
        {
            visibleRegion = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// VisibleRegion changes at once here. In .NET MAUI this call asks the platform map to move,
    /// and VisibleRegion follows once the map reports its new region.
    /// </summary>
    public void MoveToRegion(MapSpan mapSpan) => VisibleRegion = mapSpan;
}
