/*
 * Message requesting a switch to a rewards tab, optionally refreshing its data.
 */
using OBDATEC.Mobile.CX.Maui.Models;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward;

public class RewardsTabSwitchRequestMessage
{
    public bool ShouldRefreshData { get; set; }

    public RewardTemplate RequestedTab { get; set; }
}
