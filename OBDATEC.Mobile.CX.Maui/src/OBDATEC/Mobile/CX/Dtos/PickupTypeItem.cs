/*
 * Display and behaviour data for one pickup method; PickupTypeItems builds one for each method.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PickupTypeItem
{
    public PickupType PickupType { get; set; }
    public OrderFlowType OrderFlowType { get; set; }
    /// <summary>
    /// Any flow other than Delivery, including the default Pickup, shows as "Pickup".
    /// </summary>
    public string OrderFlowTypeText => OrderFlowType == OrderFlowType.Delivery ? "Delivery" : "Pickup";
    public string Text { get; set; }
    public string DetailText { get; set; }
    public string IconImage { get; set; }
    public string FavoriteImage { get; set; }
    public string OrderStatusTitle { get; set; }
    public string OrderStatusFirstMessage { get; set; }
    public string OrderStatusSecondMessage { get; set; }
    public bool OrderStatusShowMessageFirst { get; set; }
    public string OrderStatusImage { get; set; }
    public string DriveThruLane { get; set; }
    /// <summary>
    /// Zero unless set; PickupTypeItems gives curbside 15 minutes and delivery 30.
    /// </summary>
    public TimeSpan ClosingBuffer { get; set; }
    public bool IncludeInPickupTime { get; set; }
    /// <summary>
    /// True only for the None placeholder, not for Undefined (0).
    /// </summary>
    public bool IsNone => PickupType == PickupType.None;
    /// <summary>
    /// Starts as an empty list, so it is null only if a caller assigns null.
    /// </summary>
    public List<ServiceArea> ServiceAreas { get; set; } = new();
    /// <summary>
    /// Null unless set; PickupTypeItems sets it only for drive-thru and curbside, both falling back
    /// to TakeOut.
    /// </summary>
    public List<PickupType> FallbackPickupTypes { get; set; }
}
