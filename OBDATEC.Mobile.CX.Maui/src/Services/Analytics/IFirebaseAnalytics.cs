/*
 * Declares the app's analytics events, one method per tracked action, such as sign-in, errors,
 * location choices, home cards, screen views and gift card steps. Each method takes the screen
 * name, the clicked text or other details as plain values. The interface holds no state and sets
 * no call order.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

public interface IFirebaseAnalytics
{
    void AppStartup();
    void SignIn(string screenName, string clickText, string method, string modal = null);
    void SignOut();
    void SignUp();
    void SignUpInitiated(string screenName);
    void NewDeviceAuthentication(string screenName, string clickText, string method, string modal = null);
    void MFAErrors(string screenName, string model);
    void Error(string screenName, string clickText, string errorType, string model = null);
    void Location(string screenName, string action, string option, string name, string locationId);
    /// <summary>
    /// This overload of the location event takes a search query and a distance in place of the
    /// single option string above.
    /// </summary>
    void Location(string screenName, string action, string searchQuery, string distance, string name, string locationId);
    void ConfirmPickupLocation(string unitNumber);
    void AddDeliveryAddress(AnalyticsValue deliveryAddressStatus);
    void NavigationClick(string screenName, string clickText);
    void HomeButtonClick(string screenName, string clickText);
    void RewardOffer(string screenName, string clickText, string modal, string menuOption);
    void HomeCard(string screenName, string clickText, string cardType, string cardTitle, DateTime? startDate, DateTime? endDate);
    void SelectedPickupMethod(string pickupMethod);
    /// <summary>
    /// A call that passes only a screen binds to the one-argument overload below, because C#
    /// prefers a candidate that needs no defaulted parameters. This overload is chosen only when
    /// unitNumber is given.
    /// </summary>
    void TrackScreenView(AnalyticsScreen screenName, int? unitNumber = null);
    void TrackScreenView(AnalyticsScreen screenName);
    void ContactUs(AnalyticsScreen screenName);
    void VirtualGiftCardStart(string description);
    void VirtualGiftCardPurchase(decimal value, bool isSchedule, string transactionId);
    void VirtualGiftCardTransfer(decimal value);
}
