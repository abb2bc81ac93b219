/*
 * Settings passed to a location-selection screen: initial tab, route with its context, delivery
 * address, update flags, titles and a menu item. CallbackAsync takes a location service and
 * returns a Task, so the caller can run async work with it.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Location;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class LocationViewContext
{
    /// <summary>
    /// Default titles and flags. Closed locations can't be selected and the order mode toggle is
    /// shown unless the caller overrides them after construction.
    /// </summary>
    public LocationViewContext()
    {
        LocationCardButtonTitle = "Order now";
        ScreenTitle = "Select a location";
        IsOrderModeToggleVisible = true;
        AllowClosedLocationSelection = false;
    }

    public OrderFlowType InitialSelectedTab { get; set; }
    public IUnitLocationService? Location { get; set; }
    public string Route { get; set; }
    public object RouteContext { get; set; }
    public string RouteContextName { get; set; }
    public ExpandedDeliveryAddressResponse DeliveryAddress { get; set; }
    public bool UpdateDeliveryAddressForFavorite { get; set; }
    public bool UpdateForOrderFlow { get; set; }
    public PointMenuItem PointMenuItemDto { get; set; }
    public string ScreenTitle { get; set; }
    public string LocationCardButtonTitle { get; set; }
    public bool AllowClosedLocationSelection { get; set; }
    public bool IsOrderModeToggleVisible { get; set; }
    public Func<IUnitLocationService, Task> CallbackAsync { get; set; }
}
