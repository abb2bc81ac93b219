/*
 * Each public method picks an event name, an optional amount to sum and some key/value pairs, and
 * hands them to Log, which writes them as one line. Content lists go in as Newtonsoft JSON, flags
 * as "1" or "0", and numbers through ToString. Currency defaults to "USD" wherever it is a
 * parameter.
 */
using System.Diagnostics;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui.Services.Platform;

/// <summary>
/// Facebook app events, with Facebook's standard event and parameter names. No Facebook SDK is
/// part of this build, so each event is written to the app's trace output.
/// </summary>
public class FacebookTrackingService : IFacebookTrackingService
{
    /// <summary>
    /// A search carries no amount and no parameters, so the line ends after the event name.
    /// </summary>
    public void LogLocationSearchedEvent() => Log("fb_mobile_search");

    /// <summary>
    /// The price becomes the amount to sum, and the content list is serialized in full as the
    /// fb_content value.
    /// </summary>
    public void LogAddedToCartEvent(List<FacebookEventContent> content, FacebookEventContentType contentType, double price, string currencyCode = "USD") =>
        Log("fb_mobile_add_to_cart", price, ("fb_content", JsonConvert.SerializeObject(content)), ("fb_content_type", ContentTypeName(contentType)), ("fb_currency", currencyCode));

    /// <summary>
    /// Same parameters as add-to-cart, but the content type defaults to Product here.
    /// </summary>
    public void LogItemViewedEvent(List<FacebookEventContent> content, double price, FacebookEventContentType contentType = FacebookEventContentType.Product, string currencyCode = "USD") =>
        Log("fb_mobile_content_view", price, ("fb_content", JsonConvert.SerializeObject(content)), ("fb_content_type", ContentTypeName(contentType)), ("fb_currency", currencyCode));

    /// <summary>
    /// The total price is the amount to sum, and the item count is sent as text.
    /// </summary>
    public void LogCheckoutInitiatedEvent(List<FacebookEventContent> content, int numberOfItems, bool paymentInfoAvailable, double totalPrice, string currencyCode = "USD") =>
        Log("fb_mobile_initiated_checkout", totalPrice, ("fb_content", JsonConvert.SerializeObject(content)), ("fb_num_items", numberOfItems.ToString()),
            ("fb_payment_info_available", paymentInfoAvailable ? "1" : "0"), ("fb_currency", currencyCode));

    /// <summary>
    /// There is no amount, so null is passed explicitly to reach the params list:
    /// LogPaymentInfoAddedEvent(true) writes "Facebook event fb_mobile_add_payment_info
    /// fb_success=1", with two spaces where the empty amount sits.
    /// </summary>
    public void LogPaymentInfoAddedEvent(bool success) => Log("fb_mobile_add_payment_info", null, ("fb_success", success ? "1" : "0"));

    /// <summary>
    /// The order id goes under fb_order_id, and the pickup cost is turned into text with the
    /// current culture's number format.
    /// </summary>
    public void LogPurchaseEvent(string transactionID, double value, string coupon, string paymentType, string pickupTime, string pickupMethod, double pickupMethodCost, string locationID, string currencyCode = "USD") =>
        Log("fb_mobile_purchase", value, ("fb_order_id", transactionID), ("fb_currency", currencyCode), ("coupon", coupon), ("payment_type", paymentType),
            ("pickup_time", pickupTime), ("pickup_method", pickupMethod), ("pickup_method_cost", pickupMethodCost.ToString()), ("location_id", locationID));

    /// <summary>
    /// Only ProductGroup gives "product_group"; every other value, including any added later, gives
    /// "product".
    /// </summary>
    private static string ContentTypeName(FacebookEventContentType contentType) =>
        contentType == FacebookEventContentType.ProductGroup ? "product_group" : "product";

    /// <summary>
    /// Pairs are joined as "key=value" with ", ", so a null value prints as "key=".
    /// </summary>
    private static void Log(string eventName, double? valueToSum = null, params (string Key, string Value)[] parameters) =>
        Trace.WriteLine($"Facebook event {eventName} {valueToSum} {string.Join(", ", parameters.Select(p => $"{p.Key}={p.Value}"))}");
}
