namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The delivery settings a location uses during a schedule.
/// </summary>
public class DspConfigSchedule
{
    public List<DaySchedule> Days { get; set; }
    public DeliveryServiceProviderConfig DspConfig { get; set; }
}
