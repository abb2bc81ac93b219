using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Core;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// Latest delivery quote plus the last ASAP quote, kept so an ASAP quote survives a scheduled-time
/// request.
/// </summary>
public class OrderDeliveryInfo
{
    /// <summary>
    /// UTC DateTime of when delivery as soon as possible quote was created (or refreshed)
    /// </summary>
    public DateTime? ASAPQuoteRequestTimeUtc { get; set; }

    /// <summary>
    /// Quote response for delivery as soon as possible scenario.
    /// </summary>
    public DeliveryQuoteResponse ASAPQuoteResponse { get; set; }

    /// <summary>
    /// Delivery quote request.
    /// </summary>
    public DeliveryQuoteRequest DeliveryQuoteRequest { get; set; }

    /// <summary>
    /// Quote response, it's either for as soon as possible or later date/time.
    /// </summary>
    public DeliveryQuoteResponse DeliveryQuoteResponse { get; set; }

    /// <summary>
    /// Delivery address used when requesting for the latest quote
    /// </summary>
    public ExpandedDeliveryAddressResponse DeliveryAddress { get; set; }

    /// <summary>
    /// UTC DateTime of when DeliveryQuote was created
    /// </summary>
    public DateTime? DeliveryQuoteRequestTimeUtc { get; set; }

    public bool IsGuestQuote { get; set; }

    public OrderDeliveryInfo() { }

    /// <summary>
    /// Request time is stamped at construction with the current UTC time.
    /// </summary>
    public OrderDeliveryInfo(
        DeliveryQuoteResponse previousAsapQuoteResponse,
        DeliveryQuoteRequest deliveryQuoteRequest,
        ExpandedDeliveryAddressResponse deliveryAddress,
        DeliveryQuoteResponse deliveryQuoteResponse)
    {
        // Only an ASAP request replaces the stored ASAP quote; a scheduled one keeps the previous
        // ASAP response.
        if (IsASAPQuote(deliveryQuoteRequest))
        {
            ASAPQuoteResponse = deliveryQuoteResponse;
            ASAPQuoteRequestTimeUtc = DateTime.UtcNow;
        }
        else
        {
            ASAPQuoteResponse = previousAsapQuoteResponse;
        }

        DeliveryQuoteRequest = deliveryQuoteRequest;
        DeliveryAddress = deliveryAddress;
        DeliveryQuoteRequestTimeUtc = DateTime.UtcNow;
        DeliveryQuoteResponse = deliveryQuoteResponse;
    }

    /// <summary>
    /// Checks if delivery quote request is a deliver asap quote
    /// </summary>
    public bool IsASAPQuote(DeliveryQuoteRequest deliveryQuoteRequest)
    {
        // A missing request is treated as ASAP.
        if (deliveryQuoteRequest == null)
        {
            return true;
        }

        return !deliveryQuoteRequest.DeliveryTimeUtc.HasValue;
    }

    /// <summary>
    /// Checks if DeliveryQuoteRequest is a deliver asap quote
    /// </summary>
    public bool IsASAPQuote() => IsASAPQuote(DeliveryQuoteRequest);

    /// <summary>
    /// False when there is no response or no expiry, since the lifted comparison with null yields
    /// false.
    /// </summary>
    public bool IsExpired() => DeliveryQuoteResponse?.ExpiresAtUtc <= DateTime.UtcNow;

    public bool IsValidQuote(bool isGuestLogin)
    {
        if (IsExpired())
        {
            return false;
        }

        // A quote made as guest is not valid for a signed-in user, and the reverse.
        return IsGuestQuote == isGuestLogin;
    }

    /// <summary>
    /// Validate that a delivery quote is valid if attributes match
    /// </summary>
    public bool IsValidQuote(PickupTimeRangeViewModel selectedPickupTime, int pickupLocationId, decimal? subTotal, bool isOversize,
        bool isGuestLogin)
    {
        if (!IsValidQuote(isGuestLogin))
        {
            return false;
        }

        // Dereferences DeliveryQuoteRequest, so it must be set before this overload is used.
        if (pickupLocationId != DeliveryQuoteRequest.PickupLocationId)
        {
            return false;
        }

        // Nullable equality: two null subtotals match, null against a value does not.
        if (!subTotal.Equals(DeliveryQuoteRequest.OrderSubtotal))
        {
            return false;
        }

        if (!isOversize.Equals(DeliveryQuoteRequest.IsOversize))
        {
            return false;
        }

        if (selectedPickupTime != null)
        {
            bool isASAPQuote = IsASAPQuote();

            // Immediate pickup needs an ASAP quote; a scheduled pickup needs a scheduled quote at
            // the exact same drop-off time.
            if (selectedPickupTime.IsImmediate && isASAPQuote)
            {
                return true;
            }

            if (!selectedPickupTime.IsImmediate && !isASAPQuote &&
                DeliveryQuoteRequest.DeliveryTimeUtc == selectedPickupTime.EstimatedDeliveryDropOffTimeUtc)
            {
                return true;
            }

            return false;
        }

        // Without a selected pickup time the quote is never valid.
        return false;
    }
}
