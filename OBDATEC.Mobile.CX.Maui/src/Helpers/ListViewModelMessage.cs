namespace OBDATEC.Mobile.CX.Maui.Helpers;

/// <summary>
/// Sent to ask list view models to reload their items.
/// </summary>
public record ListViewModelMessage(bool UseRefreshing);
