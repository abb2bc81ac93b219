/*
 * Navigation payload for loyalty screens. IsLoyaltyPointsEnable returns true whatever the other
 * values are.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class LoyaltyNavigationData
    {
        public bool IsLoyaltyPointsEnable => true;

        public bool IsRedeemedRewardAvailable { get; set; }

        public RewardPointMenuItem RewardPointMenuItem { get; set; }
    }
}
