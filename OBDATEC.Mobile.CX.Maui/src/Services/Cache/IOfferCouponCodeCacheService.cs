/*
 * Declares a change-notifying offer cache with lookup by coupon code, an optional redeemed filter
 * and an IncludeRedeemed switch.
 */
using System.ComponentModel;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Cache;

public interface IOfferCouponCodeCacheService
{
    event PropertyChangedEventHandler PropertyChanged;
    Task LoadAsync(bool cacheOnly, bool forceRefresh);
    Offer GetOffer(string couponCode, bool? redeemed);
    bool IncludeRedeemed { get; set; }
    List<Offer> Offers { get; set; }
}
