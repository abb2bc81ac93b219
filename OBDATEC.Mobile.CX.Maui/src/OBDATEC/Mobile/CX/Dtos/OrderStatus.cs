/*
 * Order statuses spaced in steps of a hundred, with several aliases that share one value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum OrderStatus
{
    Pending = 0,
    Placed = 100,
    Routing = 200,
    PaymentReceived = 300,
    QueuedForPreparation = 400,
    StartedPreparing = 500,
    ToBePickedUp = 600,
    IsReady = 700,
    /// <summary>
    /// Ready and ReadyForPickup hold the same 700 as IsReady, so a switch may list only one of the
    /// three as a case.
    /// </summary>
    Ready = IsReady,
    ReadyForPickup = IsReady,
    Declined = 1000,
    Cancelled = 1001,
    CancelledByUser = 1010,
    CancelledBySystem = 1011,
    CancelledByUserWithNewLocation = 1012,
    RejectedByUser = 1013,
    Expired = 1020,
    ExpiredOrder = Expired,
    NotAvailable = 1030,
    HasError = 1040,
    Retained = 1050,
    PickedUp = 3000,
    Pickedup = PickedUp,
    Complete = 3001
}
