/*
 * Refit contract for offers. The /me calls send a static Authorization header, and the coupon
 * calls add DeviceInfo, while GetOfferAsync looks up a single offer by coupon code with neither.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Offers;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis
{
    public interface IOffersApi
    {
        #region Offers

        [Headers("Authorization: Bearer")]
        [Get("/me/offers")]
        Task<List<Offer>> GetMyOffersAsync(bool includeRedeemed);

        [Get("/offers/{couponCode}")]
        Task<Offer> GetOfferAsync(string couponCode);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Post("/me/coupons")]
        Task SendUserOfferForPhysicalCouponAsync([Body] PhysicalCouponRequest physicalCouponRequest);

        [Headers("Authorization: Bearer", "DeviceInfo: Info")]
        [Get("/me/coupons/settings")]
        Task<PhysicalCouponSettings> GetPhysicalCouponSettings();

        #endregion
    }
}
