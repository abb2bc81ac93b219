/*
 * Point-earning actions numbered 1 to 12 with none at zero, so an unset value matches none of
 * them.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum EarnFreePointType
{
    ReferAFriend = 1,
    SubscribeToEmails = 2,
    TurnOnLocation = 3,
    TurnOnPushNotifications = 4,
    TurnOnDataTracking = 5,
    FollowUsTikTok = 6,
    FollowUsX = 7,
    FollowUsInstagram = 8,
    FollowUsWOMA = 9,
    FollowUsFacebook = 10,
    FollowUsOblenoFanatics=11,
    FollowUsLinkedIn = 12
}
