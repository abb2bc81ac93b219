using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Offers;

namespace OBDATEC.Mobile.CX.Maui.Services.Offers;

/// <summary>
/// Offers are looked up by coupon code or by numeric id, and most lookups can choose between the
/// local cache and a remote call.
/// </summary>
public interface IOffersService
{
    /// <summary>
    /// Retrieves offers available for use for the user.
    /// </summary>
    Task<List<Offer>> GetMyOffersAsync();

    /// <summary>
    /// Retrieves offers available for use for the user.
    /// </summary>
    /// <param name="fromCache">Value indicating whether to retrieve offers from the cache or from remote.</param>
    Task<List<Offer>> GetMyOffersAsync(bool fromCache);

    /// <summary>
    /// Retrieves offers available for use for the user.
    /// </summary>
    /// <param name="fromCache">Value indicating whether to retrieve offers from the cache or from remote.</param>
    /// <param name="includeRedeemed">Should the response include offers that have been redeemed?</param>
    Task<List<Offer>> GetMyOffersAsync(bool fromCache, bool includeRedeemed);

    /// <summary>
    /// Gets offer detail.
    /// </summary>
    /// <param name="couponCode">The coupon code corresponding to the offer.</param>
    /// <param name="fromCache">Value indicating where the offers should be retrieved from.</param>
    Task<Offer> GetOfferAsync(string couponCode, bool fromCache);

    /// <summary>
    /// Gets offer detail.
    /// </summary>
    /// <param name="offerId">The identifier of the offer.</param>
    /// <param name="fromCache">Value indicating where the offers should be retrieved from.</param>
    Task<Offer> GetOfferByIdAsync(int offerId, bool fromCache);

    /// <summary>
    /// Gets offer detail.
    /// </summary>
    /// <param name="offerId">The identifier of the offer.</param>
    Task<Offer> GetOfferByIdAsync(int offerId);

    /// <summary>
    /// Sends the user's name and address information to the api so the coupon company can send the user the physical coupon.
    /// </summary>
    /// <param name="physicalCouponRequest">Request Object.</param>
    Task SendUserOfferForPhysicalCouponAsync(PhysicalCouponRequest physicalCouponRequest);

    /// <summary>
    /// Gets the settings for the location of the coupon company
    /// </summary>
    Task<PhysicalCouponSettings> GetPhysicalCouponSettingsAsync();
}
