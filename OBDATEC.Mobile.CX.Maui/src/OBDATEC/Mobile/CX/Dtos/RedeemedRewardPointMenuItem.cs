/*
 * A redeemed reward item, carrying only its image url.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class RedeemedRewardPointMenuItem
{
    public string ImageUrl { get; set; }
}
