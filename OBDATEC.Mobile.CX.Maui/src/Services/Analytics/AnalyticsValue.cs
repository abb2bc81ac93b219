/*
 * Supplies a fixed set of analytics value strings as AnalyticsBaseValue instances, built through a
 * private single-string constructor. Each static property returns a new object on every read,
 * holding its text exactly as written.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics
{
    public class AnalyticsValue : AnalyticsBaseValue
    {
        AnalyticsValue(string value) : base(value)
        {
        }

        /// <summary>
        /// Casing and separators are part of each value. Yes, No and Email are capitalized, most
        /// others are snake_case, and the group starting at SetPickupMethod uses spaced title-case
        /// phrases.
        /// </summary>
        public static AnalyticsValue Yes => new AnalyticsValue("Yes");
        public static AnalyticsValue No => new AnalyticsValue("No");
        public static AnalyticsValue LoggedIn => new AnalyticsValue("logged_in");
        public static AnalyticsValue LoggedOut => new AnalyticsValue("logged_out");
        public static AnalyticsValue Email => new AnalyticsValue("Email");
        public static AnalyticsValue Question => new AnalyticsValue("question");
        public static AnalyticsValue AddToFavorites => new AnalyticsValue("add_to_favorites");
        public static AnalyticsValue RemoveFavorites => new AnalyticsValue("remove_favorites");
        public static AnalyticsValue Order => new AnalyticsValue("order");
        /// <summary>
        /// The value text is exactly the string "view_item".
        /// </summary>
        public static AnalyticsValue ViewItem => new AnalyticsValue("view_item");
        public static AnalyticsValue ContentCardClick => new AnalyticsValue("content_card_click");
        public static AnalyticsValue FloatingOrder => new AnalyticsValue("floating_order_cta");
        public static AnalyticsValue BarcodeIcon => new AnalyticsValue("barcode_icon");
        public static AnalyticsValue ViewMessages => new AnalyticsValue("view_messages");
        public static AnalyticsValue ViewAccountHistory => new AnalyticsValue("view_account_history");
        public static AnalyticsValue ViewSettings => new AnalyticsValue("view_settings");

        /// <summary>
        /// SignIn here wraps "sign_in", the same text as the SignIn event name, but it is a
        /// different type. The two are therefore not interchangeable where an AnalyticsValue or an
        /// AnalyticsEvent is expected.
        /// </summary>
        public static AnalyticsValue SignIn => new AnalyticsValue("sign_in");
        public static AnalyticsValue CreateAccount => new AnalyticsValue("create_account");
        public static AnalyticsValue RecentOrder => new AnalyticsValue("recent_order");

        /// <summary>
        /// These four contain spaces and capitals, such as "Set Pickup Method", so they match only
        /// that exact text, not a snake_case form.
        /// </summary>
        public static AnalyticsValue SetPickupMethod => new AnalyticsValue("Set Pickup Method");
        public static AnalyticsValue AddAddressSuccessful => new AnalyticsValue("Add Address Successful");
        public static AnalyticsValue DeliveryNotAvailable => new AnalyticsValue("Delivery Not Available");
        public static AnalyticsValue InvalidAddress => new AnalyticsValue("Invalid Address");
        /// <summary>
        /// ViewBenefits and OrderStatus return to snake_case after the spaced group above.
        /// </summary>
        public static AnalyticsValue ViewBenefits => new AnalyticsValue("view_benefits");
        public static AnalyticsValue OrderStatus => new AnalyticsValue("order_status");
    }
}
