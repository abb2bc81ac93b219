/*
 * Gives named access to a fixed set of analytics property name strings, each wrapped in an
 * AnalyticsBaseValue through a private single-string constructor. Unlike events, these carry no
 * category. Each static property builds a new object on every read, so callers get equal text but
 * never a shared reference. The strings are used exactly as written and mix PascalCase, camelCase
 * and snake_case, so the casing is part of each name.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics
{
    public class AnalyticsProperty : AnalyticsBaseValue
    {
        /// <summary>
        /// Takes a single string. Unlike AnalyticsEvent there is no two-string overload, so each
        /// property here is built from one text.
        /// </summary>
        AnalyticsProperty(string value) : base(value)
        {
        }

        /// <summary>
        /// ScreenName ("ScreenName") and ScreenName2 ("screen_name") below are different names.
        /// Choose by the exact string wanted, since the numeric suffix says nothing about how the
        /// two relate.
        /// </summary>
        public static AnalyticsProperty ScreenName => new AnalyticsProperty("ScreenName");
        /// <summary>
        /// UserId, User_Id and CustomUserId below wrap three distinct strings: "UserId", "User_Id"
        /// and "custom_user_id". The first two differ only in separator, so swapping one for
        /// another changes the name used.
        /// </summary>
        public static AnalyticsProperty UserId => new AnalyticsProperty("UserId");
        public static AnalyticsProperty LocationId => new AnalyticsProperty("LocationId");
        public static AnalyticsProperty GrandTotal => new AnalyticsProperty("GrandTotal");
        public static AnalyticsProperty Latitude => new AnalyticsProperty("Latitude");
        public static AnalyticsProperty Longitude => new AnalyticsProperty("Longitude");
        /// <summary>
        /// From here most strings switch to lower snake_case. The exceptions menuOption, errorType
        /// and loginStatus are camelCase and must keep that casing to remain the same name.
        /// </summary>
        public static AnalyticsProperty TransactionId => new AnalyticsProperty("transaction_id");
        public static AnalyticsProperty Affiliation => new AnalyticsProperty("affiliation");
        public static AnalyticsProperty Currency => new AnalyticsProperty("currency");
        public static AnalyticsProperty Price => new AnalyticsProperty("price");
        /// <summary>
        /// ValueParam wraps the string "value". The Param suffix exists only in the C# name, as
        /// with Tip below, whose string is "tip_value".
        /// </summary>
        public static AnalyticsProperty ValueParam => new AnalyticsProperty("value");
        public static AnalyticsProperty Tax => new AnalyticsProperty("tax");
        public static AnalyticsProperty Coupon => new AnalyticsProperty("coupon");
        public static AnalyticsProperty IsCustomized => new AnalyticsProperty("is_customized");
        public static AnalyticsProperty ScreenName2 => new AnalyticsProperty("screen_name");
        public static AnalyticsProperty ClickText => new AnalyticsProperty("click_text");
        public static AnalyticsProperty Modal => new AnalyticsProperty("modal");
        public static AnalyticsProperty MenuOption => new AnalyticsProperty("menuOption");
        public static AnalyticsProperty Action => new AnalyticsProperty("action");
        public static AnalyticsProperty SearchQuery => new AnalyticsProperty("search_query");
        public static AnalyticsProperty LocationDistance => new AnalyticsProperty("location_distance");
        public static AnalyticsProperty LocationName => new AnalyticsProperty("location_name");
        public static AnalyticsProperty Option => new AnalyticsProperty("option");
        public static AnalyticsProperty Status => new AnalyticsProperty("status");
        public static AnalyticsProperty Dclid => new AnalyticsProperty("dclid");
        public static AnalyticsProperty Aclid => new AnalyticsProperty("aclid");
        public static AnalyticsProperty Gclid => new AnalyticsProperty("gclid");
        /// <summary>
        /// Source, Medium, Campaign, Term and Content are exposed under short names, but their
        /// strings keep the utm_ prefix. For example, Campaign yields "utm_campaign".
        /// </summary>
        public static AnalyticsProperty Source => new AnalyticsProperty("utm_source");
        public static AnalyticsProperty Medium => new AnalyticsProperty("utm_medium");
        public static AnalyticsProperty Campaign => new AnalyticsProperty("utm_campaign");
        public static AnalyticsProperty Term => new AnalyticsProperty("utm_term");
        public static AnalyticsProperty Content => new AnalyticsProperty("utm_content");
        public static AnalyticsProperty ErrorType => new AnalyticsProperty("errorType");
        public static AnalyticsProperty LoginStatus => new AnalyticsProperty("loginStatus");
        public static AnalyticsProperty CardType => new AnalyticsProperty("card_type");
        public static AnalyticsProperty CardTitle => new AnalyticsProperty("card_title");
        public static AnalyticsProperty StartDate => new AnalyticsProperty("start_date");
        public static AnalyticsProperty EndDate => new AnalyticsProperty("end_date");
        public static AnalyticsProperty CurrentCartValue => new AnalyticsProperty("current_cart_value");
        public static AnalyticsProperty PickupTime => new AnalyticsProperty("pickup_time");
        public static AnalyticsProperty PickupMethod => new AnalyticsProperty("pickup_method");
        public static AnalyticsProperty PickupMethodCost => new AnalyticsProperty("pickup_method_cost");
        public static AnalyticsProperty PaymentSystem => new AnalyticsProperty("payment_system");
        public static AnalyticsProperty PaymentType => new AnalyticsProperty("payment_type");
        public static AnalyticsProperty Tip => new AnalyticsProperty("tip_value");
        public static AnalyticsProperty OrderMethod => new AnalyticsProperty("order_method");
        public static AnalyticsProperty DeliveryAddressStatus => new AnalyticsProperty("delivery_address_status");


        public static AnalyticsProperty User_Id => new AnalyticsProperty("User_Id");
        public static AnalyticsProperty CustomUserId => new AnalyticsProperty("custom_user_id");
        public static AnalyticsProperty IsKnownUser => new AnalyticsProperty("is_known_user");
        public static AnalyticsProperty IsLoyaltyMember => new AnalyticsProperty("is_loyalty_member");
        public static AnalyticsProperty Method => new AnalyticsProperty("method");
        /// <summary>
        /// Items ("items"), ItemList ("item_list") and ItemListName ("item_list_name") are three
        /// different names. The same holds for ItemCategory, ItemCategory2 and ItemCategory3, whose
        /// numbers are part of the string.
        /// </summary>
        public static AnalyticsProperty Items => new AnalyticsProperty("items");
        public static AnalyticsProperty ItemId => new AnalyticsProperty("item_id");
        public static AnalyticsProperty ItemName => new AnalyticsProperty("item_name");
        public static AnalyticsProperty ItemCategory => new AnalyticsProperty("item_category");
        public static AnalyticsProperty ItemCategory2 => new AnalyticsProperty("item_category2");
        public static AnalyticsProperty ItemCategory3 => new AnalyticsProperty("item_category3");
        public static AnalyticsProperty ItemVariant => new AnalyticsProperty("item_variant");
        public static AnalyticsProperty Quantity => new AnalyticsProperty("quantity");
        public static AnalyticsProperty AddMethod => new AnalyticsProperty("add_method");
        public static AnalyticsProperty ItemListName => new AnalyticsProperty("item_list_name");
        public static AnalyticsProperty ItemList => new AnalyticsProperty("item_list");

        /// <summary>
        /// GCCreativeId and GCDeliveryTime share a gc_ string prefix; nothing else in the type
        /// groups them.
        /// </summary>
        public static AnalyticsProperty GCCreativeId => new AnalyticsProperty("gc_creative_id");
        public static AnalyticsProperty GCDeliveryTime => new AnalyticsProperty("gc_delivery_time");
    }
}
