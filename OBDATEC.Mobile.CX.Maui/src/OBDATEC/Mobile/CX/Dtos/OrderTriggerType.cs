/*
 * Nine ways an order can be triggered, numbered 0 to 8 in the order listed.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum OrderTriggerType
{
    Immediate,
    AsSoonAsPossible,
    Scheduled,
    GoOrderAhead,
    PreOrder,
    RecOrder,
    OnDemand,
    BeforeMadeOrder,
    Abandoned
}
