namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The window of an as-soon-as-possible pickup.
/// </summary>
public class AsapPickupTime
{
    public AsapPickupDateTime PickupStartTime { get; set; }
    public AsapPickupDateTime PickupEndTime { get; set; }
}
