/*
 * A request to redeem one menu item, named by its integer id.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RedeemMenuItemRequest
{
    public int ItemId { get; set; }
}
