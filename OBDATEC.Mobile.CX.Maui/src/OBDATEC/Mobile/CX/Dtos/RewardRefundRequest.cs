/*
 * A request to refund one reward item, named by its integer id.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RewardRefundRequest
{
    public int ItemId { get; set; }
}
