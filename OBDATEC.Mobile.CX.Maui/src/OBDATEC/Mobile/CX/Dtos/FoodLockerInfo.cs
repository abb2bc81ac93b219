using OBDATEC.Mobile.CX.Dtos.FoodLocker;

namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// The food locker state of an order and what the pickup screen shows for it.
/// </summary>
public class FoodLockerInfo
{
    public FoodLockerStatus? Status { get; set; }
    public bool IsException { get; set; }
    public string Title { get; set; }
    public string UnlockCode { get; set; }
    public List<string> Content { get; set; }
}
