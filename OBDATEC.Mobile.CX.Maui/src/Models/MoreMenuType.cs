/*
 * Menu entries numbered from 1 with 15 left unused; YourPrivacyChoices has no explicit value, so
 * it takes 18, one past popID = 17.
 */
namespace OBDATEC.Mobile.CX.Maui.Models;

public enum MoreMenuType
{
    EditProfile=1,
    UserSettings=2,
    AccountHistory=3,
    ManagePaymentMethods=4,
    AddAPastVisit=5,
    ContactCustomerCare=6,
    Help=7,
    SendGiftCard=8,
    VisitDorsarioDotCom=9,
    VisitRalneria=10,
    TermsAndConditions=11,
    PrivacyPolicy=12,
    SignIn=13,
    SignOut=14,
    Location=16,
    popID=17,
    YourPrivacyChoices
}
