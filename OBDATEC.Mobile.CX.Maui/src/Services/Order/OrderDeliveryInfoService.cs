/*
 * Holds one delivery quote with its request, address and timestamps so that later checks can tell
 * whether it may be reused. The constructor stores the latest ASAP quote response: an ASAP
 * request, meaning one with no delivery time or no request at all, replaces it, and any other
 * request carries the previous one over. A quote stays valid while it has not expired and the
 * signed-in state still matches the one at creation. The parameterised check also requires the
 * same pickup location, subtotal, oversize flag and timing mode as the stored request.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Services.Order;

public class OrderDeliveryInfoService
{
    private readonly ISecurityContextProvider securityContext;
    public DateTime? ASAPQuoteRequestTimeUtc { get; set; }
    public DeliveryQuoteResponse? ASAPQuoteResponse { get; set; }
    public DeliveryQuoteRequest? DeliveryQuoteRequest { get; set; }
    public DeliveryQuoteResponse? DeliveryQuoteResponse { get; set; }
    public ExpandedDeliveryAddress? DeliveryAddress { get; set; }
    public DateTime? DeliveryQuoteRequestTimeUtc { get; set; }
    public bool IsGuestQuote { get; set; }

    /// <summary>
    /// Leaves securityContext unset, while IsValidQuote reads it, so only the other constructor
    /// yields an instance that can be validated.
    /// </summary>
    public OrderDeliveryInfoService() { }

    public OrderDeliveryInfoService(DeliveryQuoteResponse? previousAsapQuoteResponse, 
                                    DeliveryQuoteRequest? deliveryQuoteRequest,
                                    ExpandedDeliveryAddress? deliveryAddress,
                                    DeliveryQuoteResponse? deliveryQuoteResponse,
                                    ISecurityContextProvider securityContext)
    {
        // For an ASAP request this response becomes the stored ASAP quote and its time is
        // recorded.
        if(IsASAPQuote(deliveryQuoteRequest))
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
        this.securityContext = securityContext;
        // Records whether the quote was made without a valid session, that is, by a guest.
        IsGuestQuote = !securityContext.IsSessionValid;
    }

    public bool IsASAPQuote(DeliveryQuoteRequest? deliveryQuoteRequest)
    {
        // A null request also counts as ASAP.
        return (deliveryQuoteRequest is null || !deliveryQuoteRequest.DeliveryTimeUtc.HasValue);
    }

    public bool IsASAPQuote()
    {
        return IsASAPQuote(DeliveryQuoteRequest);
    }

    public bool IsExpired()
    {
        // When the response or its ExpiresAtUtc is null, the lifted comparison gives false, so the
        // quote does not count as expired.
        return DateTime.UtcNow >= DeliveryQuoteResponse?.ExpiresAtUtc;
    }

    public bool IsValidQuote()
    {
        if (IsExpired())
        {
            return false;
        }

        // A sign-in or sign-out since quoting invalidates it: a guest quote (true) after login
        // compares with !true = false and fails.
        return IsGuestQuote == !securityContext.IsSessionValid;
    }

    public bool IsValidQuote(bool isImmediate, DateTime? estimatedDeliveryDropOffTimeUtc,
        int pickupLocationId, decimal? subTotal, bool isOversize )
    {
        if (IsValidQuote())
        {
            bool isAsap = IsASAPQuote();
            // Assumes a stored request; a null subtotal matches only a null OrderSubtotal.
            if (pickupLocationId != DeliveryQuoteRequest!.PickupLocationId
                || subTotal != DeliveryQuoteRequest!.OrderSubtotal
                || isOversize != DeliveryQuoteRequest!.IsOversize)
            {
                return false;
            }

            // An immediate order needs an ASAP quote, and a scheduled order needs a scheduled
            // quote for exactly the same drop-off time; mixed cases fall through to false.
            if (isImmediate && isAsap)
            {
                return true;
            }

            if (!isImmediate && !isAsap)
            {
                if(DeliveryQuoteRequest!.DeliveryTimeUtc == estimatedDeliveryDropOffTimeUtc)
                {
                    return true;
                }
            }

            return false;
        }
        return false;
    }
}
