/*
 * Two choices numbered 1 and 2, so zero matches neither of them.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum StoreClosedResponse
{
    ScheduleNewTime = 1,
    Cancel = 2
}
