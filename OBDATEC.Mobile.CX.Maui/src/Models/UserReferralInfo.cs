/*
 * Holds a referral code, link, share text, eligibility, an unlimited flag and the count of
 * referrals processed.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public class UserReferralInfo
{
    public string Code { get; set; }

    public string Url { get; set; }

    public bool CanRefer { get; set; }

    public int NumberOfReferralsProcessed { get; set; }

    public bool IsUnlimitedReferral { get; set; }

    public string IncentiveText { get; set; }

    public string ShareMessageContent { get; set; }
}
