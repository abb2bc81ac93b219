/*
 * Holds only PointsTotal, as the reply to a reward order.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExclusiveRewardOrderResponse
{
    public int PointsTotal { get; set; }
}
