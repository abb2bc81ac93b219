namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

// Stand-in for the Facebook SDK's app events: the events are sent nowhere.
public class FacebookTrackingService : IFacebookTrackingService
{
    public void LogLocationSearchedEvent()
    {
    }

    public void LogAddedToCartEvent(List<FacebookEventContent> content, FacebookEventContentType contentType, double price, string currencyCode = "USD")
    {
    }

    public void LogItemViewedEvent(List<FacebookEventContent> content, double price, FacebookEventContentType contentType = FacebookEventContentType.Product, string currencyCode = "USD")
    {
    }

    public void LogCheckoutInitiatedEvent(List<FacebookEventContent> content, int numberOfItems, bool paymentInfoAvailable, double totalPrice, string currencyCode = "USD")
    {
    }

    public void LogPaymentInfoAddedEvent(bool success)
    {
    }

    public void LogPurchaseEvent(string transactionID, double value, string coupon, string paymentType, string pickupTime, string pickupMethod, double pickupMethodCost, string locationID, string currencyCode = "USD")
    {
    }
}
