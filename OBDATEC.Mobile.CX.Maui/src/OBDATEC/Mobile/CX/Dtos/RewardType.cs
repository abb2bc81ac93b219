/*
 * Reward categories numbered 0 to 7, starting with None.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum RewardType
{
    None,
    Unknown,
    All,
    Food,
    Drinks,
    Merchandise,
    Exclusive,
    CustomerRewards
}
