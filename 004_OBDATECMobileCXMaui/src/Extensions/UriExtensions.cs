using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class UriExtensions
{
    /// <summary>
    /// The tab a shell location is in ("//Order/LocationView" is Order), or None.
    /// </summary>
    public static NavigationTabs GetTab(this Uri location) =>
        Enum.TryParse<NavigationTabs>(location?.OriginalString.Split('/', StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(), out var tab) ? tab : NavigationTabs.None;
}
