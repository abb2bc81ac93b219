/*
 * Pickup methods with fixed numbers; CurbSide aliases Curbside, and StorePickup aliases None.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum PickupType
{
    Undefined = 0,
    None = 1,
    FrontCounter = 2,
    DriveThru = 3,
    Curbside = 4,
    CurbSide = Curbside,
    CurbsideServices = 5,
    Carside = 6,
    DineIn = 7,
    DineInTableservice = 8,
    TakeOut = 9,
    Delivery = 10,
    DeliverToMe = 11,
    Catering = 12,
    /// <summary>
    /// This equals None (1); no member uses 13, and All is 99.
    /// </summary>
    StorePickup = None,
    PickupCounter = 14,
    ConciergeDesk = 15,
    QSR = 16,
    All = 99
}
