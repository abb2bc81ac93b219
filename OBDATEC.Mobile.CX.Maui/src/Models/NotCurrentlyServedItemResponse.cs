namespace OBDATEC.Mobile.CX.Maui.Models;

// Indicates the selected option for unavailability
public enum NotCurrentlyServedItemResponse
{
    /// <summary>
    /// Starts at 1, so 0 means no answer.
    /// </summary>
    ScheduleTime = 1,
    RemoveItem = 2,
    Cancel = 3,
    EditItem = 4
}
