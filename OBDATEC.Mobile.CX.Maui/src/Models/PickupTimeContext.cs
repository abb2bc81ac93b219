/*
 * Passes a list of pickup time ranges to a screen, together with route and context values.
 */
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.Models;

public class PickupTimeContext
{
    public List<PickupTimeRangeViewModel> PickupTimes { get; set; }
    public string Route { get; set; }
    public object RouteContext { get; set; }
    public string RouteContextName { get; set; }
}
