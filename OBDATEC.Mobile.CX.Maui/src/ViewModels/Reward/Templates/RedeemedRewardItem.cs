/*
 * A reward menu item that has been redeemed. It adds the redemption's identifier and its UTC
 * effective and expiration dates, and it is always marked available when built from a DTO.
 */
using System;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Reward.Templates;

public class RedeemedRewardItem : RewardMenuItem
{
    public string UniqueId { get; private set; }
    public DateTime EffectiveDateUtc { get; private set; }
    public DateTime ExpirationDateUtc { get; private set; }

    /// <summary>
    /// A default DateTime means no expiration date was supplied.
    /// </summary>
    public bool HasExpirationDate => ExpirationDateUtc != default;

    public RedeemedRewardItem(RewardPointMenuItem dto)
        : base(dto)
    {
        // The base constructor has already handled a null DTO. Here, IsAvailable simply stays
        // false.
        if (dto == null)
        {
            return;
        }

        EffectiveDateUtc = dto.EffectiveDateUtc;
        ExpirationDateUtc = dto.ExpirationDateUtc;
        UniqueId = dto.UniqueId;
        IsAvailable = true;
    }
}
