/*
 * Analytics event categories numbered 1 to 22 without gaps; none is zero, so an unset value
 * matches no category.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics;

public enum AnalyticsEventType
{
    Navigation = 1,
    Location = 2,
    Search = 3,
    Transaction = 4,
    UserContent = 5,
    UserPreference = 6,
    Social = 7,
    Other = 8,
    Media = 9,
    AddToCart = 10,
    RemoveFromCart = 11,
    Checkout = 12,
    CheckoutOption = 13,
    Click = 14,
    ViewDetail = 15,
    Purchase = 16,
    Refund = 17,
    PromotionView = 18,
    PromotionClick = 19,
    AddToWishlist = 20,
    RemoveFromWishlist = 21,
    Impression = 22,  
}
