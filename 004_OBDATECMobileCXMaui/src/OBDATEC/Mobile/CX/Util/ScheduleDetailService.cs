namespace OBDATEC.Mobile.CX.Util;

public class ScheduleDetailService
{
}
