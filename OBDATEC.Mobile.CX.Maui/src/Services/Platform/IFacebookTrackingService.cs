/*
 * Logs app events to Facebook: location search, add to cart, item view, checkout start, payment
 * info added and purchase.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

public interface IFacebookTrackingService
{
    void LogLocationSearchedEvent();

    /// <summary>
    /// The currency defaults to USD in every method here that takes a price or value.
    /// </summary>
    void LogAddedToCartEvent(List<FacebookEventContent> content, FacebookEventContentType contentType, double price, string currencyCode = "USD");

    /// <summary>
    /// The content type defaults to Product only here; LogAddedToCartEvent requires it.
    /// </summary>
    void LogItemViewedEvent(List<FacebookEventContent> content, double price, FacebookEventContentType contentType = FacebookEventContentType.Product, string currencyCode = "USD");

    void LogCheckoutInitiatedEvent(List<FacebookEventContent> content, int numberOfItems, bool paymentInfoAvailable, double totalPrice, string currencyCode = "USD");

    void LogPaymentInfoAddedEvent(bool success);

    void LogPurchaseEvent(string transactionID, double value, string coupon, string paymentType, string pickupTime, string pickupMethod, double pickupMethodCost, string locationID, string currencyCode = "USD");
}
