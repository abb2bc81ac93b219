/*
 * Gives a fixed set of named analytics events, each pairing a name string with an
 * AnalyticsEventType category and passing both to the AnalyticsBaseValue base class. The
 * constructors are private, so outside code gets instances only through the static properties.
 * Every property is expression-bodied and builds a new object on each read, so two reads of the
 * same property are never the same reference.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics
{
    public class AnalyticsEvent : AnalyticsBaseValue
    {
        /// <summary>
        /// Takes one name string and the category. Every property below uses this form.
        /// </summary>
        AnalyticsEvent(string value, AnalyticsEventType eventType) : base(value, eventType)
        {
        }
        /// <summary>
        /// Takes separate iOS and Android name strings alongside the category and forwards all
        /// three to the base, for an event named differently on each platform.
        /// </summary>
        AnalyticsEvent(string iosValue, string androidValue, AnalyticsEventType eventType) : base(iosValue, androidValue, eventType)
        {
        }

        /// <summary>
        /// Names mix PascalCase, as here, with the snake_case used from BeginCheckout on. Each
        /// string reaches the base unchanged, so editing one changes the event name the base holds.
        /// </summary>
        public static AnalyticsEvent ContentChange => new AnalyticsEvent("ContentChange", AnalyticsEventType.Other);
        public static AnalyticsEvent LocationSelected => new AnalyticsEvent("LocationSelected", AnalyticsEventType.Location);
        /// <summary>
        /// BeginCheckout and CheckoutOffer share the Checkout category, and LocationSelected,
        /// LocationCTA and ConfirmPickupLocation share Location. Within such a group the category
        /// alone cannot tell members apart; only the name does.
        /// </summary>
        public static AnalyticsEvent BeginCheckout => new AnalyticsEvent("begin_checkout", AnalyticsEventType.Checkout);
        public static AnalyticsEvent EcommercePurchase => new AnalyticsEvent("purchase", AnalyticsEventType.Purchase);
        public static AnalyticsEvent CTAClick => new AnalyticsEvent("cta_click", AnalyticsEventType.Click);
        public static AnalyticsEvent LocationCTA => new AnalyticsEvent("location_cta", AnalyticsEventType.Location);
        public static AnalyticsEvent Favorites => new AnalyticsEvent("favorites", AnalyticsEventType.Other);
        public static AnalyticsEvent AddRecentOrder => new AnalyticsEvent("add_recent_order", AnalyticsEventType.Other);
        public static AnalyticsEvent CampaignScreenview => new AnalyticsEvent("campaign_screenview", AnalyticsEventType.Other);
        public static AnalyticsEvent CheckoutOffer => new AnalyticsEvent("checkout_offer", AnalyticsEventType.Checkout);
        public static AnalyticsEvent Error => new AnalyticsEvent("error", AnalyticsEventType.Other);
        /// <summary>
        /// CTA and CTAClick both carry the Click category but wrap different strings, "CTA" and
        /// "cta_click", so they are separate events despite the matching category.
        /// </summary>
        public static AnalyticsEvent CTA => new AnalyticsEvent("CTA", AnalyticsEventType.Click);
        public static AnalyticsEvent DeviceLocked => new AnalyticsEvent("device_locked", AnalyticsEventType.Other);
        public static AnalyticsEvent NavigationClick => new AnalyticsEvent("navigation_click", AnalyticsEventType.Navigation);
        public static AnalyticsEvent OrderMethodSelect => new AnalyticsEvent("order_method_select", AnalyticsEventType.Other);
        public static AnalyticsEvent AddDeliveryAddress => new AnalyticsEvent("add_delivery_address", AnalyticsEventType.Other);
        public static AnalyticsEvent ConfirmPickupLocation => new AnalyticsEvent("confirm_pickup_location", AnalyticsEventType.Location);

        public static AnalyticsEvent SignUp => new AnalyticsEvent("sign_up", AnalyticsEventType.Other);
        public static AnalyticsEvent EmailSignup => new AnalyticsEvent("email_signup", AnalyticsEventType.Other);
        public static AnalyticsEvent SignIn => new AnalyticsEvent("sign_in", AnalyticsEventType.Other);
        public static AnalyticsEvent SignOut => new AnalyticsEvent("sign_out", AnalyticsEventType.Other);

        public static AnalyticsEvent SignUpInitiated => new AnalyticsEvent("sign_up_initiated", AnalyticsEventType.Other);
        /// <summary>
        /// AddToCart and RemoveFromCart get categories of their own, while SelectItem, ViewItem,
        /// ViewCart and AddPaymentInfo below use Other.
        /// </summary>
        public static AnalyticsEvent AddToCart => new AnalyticsEvent("add_to_cart", AnalyticsEventType.AddToCart);
        public static AnalyticsEvent RemoveFromCart => new AnalyticsEvent("remove_from_cart", AnalyticsEventType.RemoveFromCart);
        public static AnalyticsEvent SelectItem => new AnalyticsEvent("select_item", AnalyticsEventType.Other);
        public static AnalyticsEvent ViewItem => new AnalyticsEvent("view_item", AnalyticsEventType.Other);
        public static AnalyticsEvent ViewCart => new AnalyticsEvent("view_cart", AnalyticsEventType.Other);
        public static AnalyticsEvent AddPaymentInfo => new AnalyticsEvent("add_payment_info", AnalyticsEventType.Other);
        public static AnalyticsEvent ContactUs => new AnalyticsEvent("contact_us", AnalyticsEventType.Other);

        /// <summary>
        /// These last four all use Other. The three VirtualGC events are linked only by their
        /// shared name prefix, not by category.
        /// </summary>
        public static AnalyticsEvent NewDeviceAuthentication => new AnalyticsEvent("new_device_authentication", AnalyticsEventType.Other);
        public static AnalyticsEvent VirtualGCStart => new AnalyticsEvent("virtual_gc_start", AnalyticsEventType.Other);
        public static AnalyticsEvent VirtualGCPurchase => new AnalyticsEvent("virtual_gc_purchase", AnalyticsEventType.Other);
        public static AnalyticsEvent VirtualGCTransfer => new AnalyticsEvent("virtual_gc_transfer", AnalyticsEventType.Other);
    }
}
