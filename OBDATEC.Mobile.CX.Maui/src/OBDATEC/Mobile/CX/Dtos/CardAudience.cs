/*
 * Audience groups a card can target; Everyone is the default, 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum CardAudience
{
    Everyone,
    AnonymousUsersOnly,
    SignedInUsersOnly,
    Guest,
    LoyaltyMember,
    BrazeEligible,
    CxClassic,
    CxReserved
}
