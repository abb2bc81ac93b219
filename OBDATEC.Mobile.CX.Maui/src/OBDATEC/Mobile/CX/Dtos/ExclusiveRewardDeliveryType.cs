/*
 * How an exclusive reward reaches the customer; Physical is 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ExclusiveRewardDeliveryType
{
    Physical,
    Email,
    RetailDiscountCode,
    Rto
}
