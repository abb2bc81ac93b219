namespace OBDATEC.Mobile.CX.Maui.Tracking.Traceables
{
    /// <summary>
    /// The screens errors and events are told against.
    /// </summary>
    public enum Screen
    {
        HomePage,
        CheckInOrderStatus,
        DeliveryOrderStatus,
        DigitalDriveThruLaneOrderStatus,
        DigitalLaneOrderStatus,
        DineInOrderStatus,
        DriveThruOrderStatus,
        FoodLockerOrderStatus,
        TakeOutOrderStatus
    }
}
