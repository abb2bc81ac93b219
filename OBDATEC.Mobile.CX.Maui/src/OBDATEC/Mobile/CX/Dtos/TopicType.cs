/*
 * Topics numbered 0 to 10 in the order listed, with Other at 7.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum TopicType
{
    Praise,
    Problem,
    Suggestion,
    AskAQuestion,
    Helpwithanorder,
    Treatment,
    DirtyRestaurant,
    Other,
    BODYSHOP_HOLIDAYS,
    BODYSHOP_ROYALTYCLUB_ACCOUNT,
    BODYSHOP_SALONS
}
