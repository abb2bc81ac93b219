using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Rewards;

/// <summary>
/// Handles redeeming reward offers.
/// </summary>
public interface IRewardOfferNavigationService
{
    /// <summary>
    /// A callback the caller may set to toggle a busy indicator. It is nullable, so it may be
    /// unset.
    /// </summary>
    Func<bool, Task>? SetIsBusyAsync { get; set; }

    Task RedeemOfferAsync(Offer offer);
}
