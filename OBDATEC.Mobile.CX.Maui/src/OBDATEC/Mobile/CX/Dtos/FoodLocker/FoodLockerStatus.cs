/*
 * Enumerates food locker statuses; StandardPending is value zero and so the default.
 */
namespace OBDATEC.Mobile.CX.Dtos.FoodLocker;

public enum FoodLockerStatus
{
    StandardPending,
    StandardReady,
    StandardReadyPast,
    OversizeReady,
    PickedUp,
    RETRIEVED,
    Expired
}
