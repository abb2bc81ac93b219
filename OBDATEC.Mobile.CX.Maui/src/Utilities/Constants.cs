/*
 * Holds the app's shared fixed values in one static class: cache and preference keys, service path
 * segments, format strings, regular expressions, web addresses, icon names, analytics parameter
 * names and numeric limits. Most members are compile-time constants, so their values are copied
 * into each caller at build time and a change needs the callers rebuilt. A few are static readonly
 * or plain static fields, which are set up once before the class is first used. Two nested static
 * classes group push-payload keys and deep-link keys. The MFAErrorModals map uses ErrorCode from
 * the exceptions namespace, which is why that namespace is imported.
 */
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Maui.Exceptions;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    /// <summary>
    /// A static holder with no state beyond its fields, so members are read as Constants.Name and
    /// nested groups as Constants.PushNotificationConstants.Name or
    /// Constants.DeepLinkConstants.Name.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The ad hoc and production pass identifiers hold the same string, and only the enterprise
        /// identifier differs.
        /// </summary>
        public const string AppleWalletAdHocIdentifier = "pass.com.obleno";
        public const string AppleWalletEnterpriseIdentifier = "pass.com.obleno.enterprise";
        public const string AppleWalletProductionIdentifier = "pass.com.obleno";

        public const string FirebaseiOSConfigFile = "GoogleService-Info.plist";
        public const string SignalRHubName = "NotificationHub";
        public const string SignalRHubMethodName = "ShowNotification";

        public const string OrderIdempotancyKey = "OrderIdempotancyKey";
        public const int ServiceTimeout = 120;
        /// <summary>
        /// Evaluated at compile time to 120,000 milliseconds (2 x 60 s x 1000 ms). It is typed long
        /// so it can be compared with long millisecond counts without a cast.
        /// </summary>
        public const long RefreshThreshold = 2 * 60 * 1000; // 2 min
        public const string MenuNutritionUrl = "https://obleno.example/home/termsandconditions#nutrition";

        /// <summary>
        /// Culture name for US English, the same one USCulture is built from below.
        /// </summary>
        public const string USCultureName = "en-US";
        /// <summary>
        /// With en-US, "C0" rounds to a whole currency amount with a symbol, so 12.4 prints as
        /// "$12". "C2" below keeps two decimals, so 12.5 prints as "$12.50". "0.00" gives "12.50"
        /// with no symbol, and "0" gives "12".
        /// </summary>
        public const string CurrencyFormatWithoutDecimals = "C0";
        public const string DecimalFormatWithoutDecimals = "0";
        public const string CurrencyFormat = "C2";
        public const string CurrencyFormatWithoutSymbol = "0.00";

        /// <summary>
        /// Ready-made JSON bodies for an IsActive flag, with quotes escaped. The two differ only in
        /// the boolean, so callers choose one instead of serializing an object.
        /// </summary>
        public const string IsActiveLiteral = "{\"IsActive\":true}";
        public const string IsInactiveLiteral = "{\"IsActive\":false}";

        public const string ListTypeActive = "Active";
        public const string Tile1Id = "Tile1";
        public const string Tile2Id = "Tile2";
        public const string TermsContentSlug = "terms-conditions";
        /// <summary>
        /// Lazy ".*?" stops at the first end marker, so only the first header block is matched.
        /// Without the Singleline option "." does not match a newline, so the start and end markers
        /// must be on the same line.
        /// </summary>
        public const string TermsAndConditionsHeaderRegex = "<!--Header Start -->.*?<!--Header End -->";

        //service constants.
        public const string SvcMenuVersion = "menu-version";
        /// <summary>
        /// Names of service resources. The two quicklink names end in 0 and 1, while the cache keys
        /// that go with them below are called secondary and primary carousel.
        /// </summary>
        public const string SvcHomeBanner = "homepage-banner";
        public const string SvcMoreUrls = "moreurls";
        public const string SvcQuicklinks = "defaultquicklinks0";
        public const string SvcPrimarylinks = "defaultquicklinks1";
        /// <summary>
        /// The standard bearer scheme name used in front of an access token in an Authorization
        /// header.
        /// </summary>
        public const string TokenType = "Bearer";
        public const string RefreshTokenSvcUri = "accounts/refresh_token";

        public const string OblenoFacebookUrl = "https://www.facebook.com/obleno";

        public const string SubcribeEmailKey = "HasSubcribedToEmail";

        public const string AvatarIdKey = "AvatarId";

        #region Cache Keys

        /// <summary>
        /// Key for the stored profile image source. Its value is one of the three strings that
        /// follow: avatar, facebook or google.
        /// </summary>
        public const string ProfileImageTypeKey = "ProfileImageType";
        public const string ProfileImageTypeAvatar = "avatar";
        public const string ProfileImageTypeFacebook = "facebook";
        public const string ProfileImageTypeGoogle = "google";
        public const string PaymentAddText = "Add";

        /// <summary>
        /// Name of the whole cache store. The Cache keys below name entries inside it.
        /// </summary>
        public const string CacheName = "OblenoCache";
        public const string CacheQuicklinks = "secondarycarousal";
        public const string CachePrimarylinks = "primarycarousal";
        public const string CacheSetting = "setting";
        public const string CacheFaqs = "faqs";
        public const string CacheFaqsCategoryItemViewModel = "CacheFaqsCategoryItemViewModel";
        public const string CacheDashboardCards = "dashboard-cards";
        public const string ContactUsProblemCategories = "contact-us-problem-categories";
        public const string CacheLocations = "locations";
        public const string CacheHomebanner = "homeBanner";
        public const string CacheOrderBanner = "orderBanner";
        public const string CacheMenu = "menu";
        public const string CacheMenuPrices = "menuprices";
        public const string CacheMenuVersion = "menuVersions";
        public const string CacheProfile = "profile";
        public const string CacheSession = "session";
        public const string CacheProgramDetail = "programdetail";
        public const string CacheActiveRewards = "activerewards";
        public const string CacheOffers = "offers";
        public const string CacheOffersIncludeRedeemed = "offersIncludeRedeemed";
        /// <summary>
        /// Composite-format templates. string.Format(CacheOfferWithCoupon, "ABC") gives
        /// "offerswithcoupon-ABC", so each coupon or offer id gets its own cache entry.
        /// </summary>
        public const string CacheOfferWithCoupon = "offerswithcoupon-{0}";
        public const string CacheOfferWithId = "offerswithid-{0}";
        public const string CachePhysicalCouponSettings = "physicalcouponsettings";
        public const string CacheAccountHistory = "accounthistory";
        public const string CacheAccountSummary = "accountSummary";
        public const string CachePasscodeKey = "Passcode";
        public const string CacheGiftCardInfoKey = "giftcardinfo";
        public const string CachePaymentPreferencesKey = "paymentpreferencesv2";
        public const string CacheOrderStatusImages = "orderStatusContent";
        public const string CacheEnableFeedback = "enablefeedback";
        public const string CacheCompletedOrderCount = "completedordercount";
        public const string CacheCompletedOrderIds = "completedorderids";
        public const string CacheSubmittedFeedbackOrderID = "feedbacksubmittedorderid";
        public const string CacheGuestUserSignInPopup = "guestusersigninpopup";
        public const string CacheOrderConfig = "orderConfig";
        public const string CacheOrderPrepTimeConfigV2 = "orderPrepTimeConfigV2";
        public const string CacheRewardItems = "rewarditems";
        public const string CacheDeviceToken = "deviceTokenv2";
        public const string CacheTermsChecked = "termschecked";
        public const string CachePreviousOrder = "previousorder";
        public const string CacheCartMeal = "CartMeal";
        public const string CacheCartMealRecipeCount = "CartMealRecipeCount";
        public const string CacheOrderPickupInfo = "OrderPickupInfo";
        public const string CustomerInfo = "CustomerInfo";
        public const string CacheExpandedOrderRecipe = "expandedorderrecipe";
        public const string CacheIdempotencyKey = "idempotencykey";
        public const string ClaimVisitUTCDateTimeKey = "claimvisitutcdatetimekey";
        public const string CacheDeliveryAddress = "deliveryaddress";
        /// <summary>
        /// A prefix and not a whole key. The colon separates it from the id added after it, so
        /// "UserOrderInfoCache:" plus "42" gives "UserOrderInfoCache:42".
        /// </summary>
        public const string CacherUserOrderInfo_Prefix = "UserOrderInfoCache:";
        public const string CacheActiveUserTags = "activeUserTags";
        public const string AutomaticDeliveryLocation = "AutomaticDeliveryLocation";
        public const string OrderDeliveryInfo = "OrderDeliveryInfo";
        public const string AddToCartTags = "AddToCartTags";
        public const string CacheSavedDeliveryAddresses = "CacheSavedDeliveryAddresses";
        public const string CachePointMenuItems = "CachePointMenuItems";
        public const string CacheLastPointRewardMenuItemFetch = "CacheLastPointRewardMenuItemFetch";
        public const string CachePointRewardItems = "CachePointRewardItems";
        public const string CacheExclusiveRewards = "CacheExclusiveRewards";
        public const string CacheLastExclusiveRewardsFetch = "CacheLastExclusiveRewardsFetch";
        public const string CacheRecentDeliveryAddresses = "CacheRecentDeliveryAddresses";
        public const string CacheBrazeUserInfo = "BrazeUserInfo";
        #endregion Cache Keys

        /// <summary>
        /// Service id that groups the app's entries in platform secure storage.
        /// </summary>
        public const string SecureStorageServiceId = "WBMobileCXClient";
        public const string SecureStorageKey = "SECURE_STORAGE_KEY_PLACEHOLDER";

        //Server switch keys
        public const string ServerUrlKey = "ServerUrl";

        public const string EditFavoriteOrderSignIn = "Sign in to Access \n Edit Favorite Orders";


        #region Dashboard Constants
        public const string Amenities = "amenities";
        #endregion Dashboard Constants

        #region Locations constants
        public const string NearbyLocation = "nearbyLocation";
        public const string NearbyOrderingLocation = "nearbyOrderingLocation";
        public const string LastOrderLocation = "LastOrderLocation";
        #endregion
        #region Session

        /// <summary>
        /// Read together, these three give a session lifetime of 24 hours, 0 minutes and 0 seconds,
        /// which is one day.
        /// </summary>
        public const int TimeoutHours = 24;
        public const int TimeoutMinutes = 0;
        public const int TimeoutSeconds = 0;

        #endregion Session

        #region Menu Constants

        /// <summary>
        /// Threshold time for the menu, in milliseconds per its own note: 400 ms.
        /// </summary>
        public const int ThresholdTime = 400; // in milliseconds

        #endregion Menu Constants

        #region Payment

        //payment types
        public const string CardType = "card";
        public const string SignupPopuptitle = "Create an account to pay for orders and enjoy rewards.";
        /// <summary>
        /// Machine values that identify a payment type. They are kept apart from the display names
        /// further down, such as "Apple Pay" and "PayPal", which are shown to the user.
        /// </summary>
        public const string ApplePayType = "applepay";
        public const string AndroidPayType = "androidpay";
        public const string PayPalType = "paypal";
        public const string PayPalBraintreeType = "paypalbraintree";
        public const string GiftCard = "giftcardpay";

        public const string PaymentOptions_Key = "PaymentOptions";
        public const string IsRemove_Key = "IsRemove";
        /// <summary>
        /// Lowercase text forms of the booleans. bool.ToString() gives "True" and "False", so a
        /// case-sensitive comparison with that output fails, while bool.Parse accepts either case.
        /// </summary>
        public const string Boolean_False = "false";
        public const string Boolean_True = "true";

        /// <summary>
        /// Keys under which the default payment type, card and auto-reload settings (reload amount
        /// and minimum balance) are stored or passed.
        /// </summary>
        public const string DefaultPaymentType_Key = "DefaultPaymentType";
        public const string CardId_Key = "CardId";
        public const string IsAutoReloadSet_Key = "IsAutoReloadSet";
        public const string ReloadAmount_Key = "ReloadAmount";
        public const string MinBalance_Key = "MinBalance";

        public const string ApplePay = "Apple Pay";
        public const string PayPal = "PayPal";
        public const string ApplePayDescription = "Obleno";

        //Card Enum

        public const string VisaCard = "Visa";
        /// <summary>
        /// Card brand names as text. "American Express" contains a space, so a compare against it
        /// must keep the space.
        /// </summary>
        public const string MasterCard = "MasterCard";
        public const string AmericanExpressCard = "American Express";
        public const string DinnersClubCard = "DinnersClub";
        public const string DiscoverCard = "Discover";
        public const string JCBCard = "JCB";

        #endregion Payment

        #region Program Details and Account History

        public const string CurrentRewardsItemId = "rewards";
        /// <summary>
        /// Item ids for the program detail and account history entries. Each must stay unique among
        /// them so that every row can be found by its id.
        /// </summary>
        public const string AccountBalanceItemId = "accout_balance";
        public const string PointsEarnedItemId = "points_earned";
        public const string RewardsEarnedItemId = "rewards_earned";

        #endregion Program Details and Account History

        #region Date and Time Formatting
        /// <summary>
        /// Templates for remaining time, filled with string.Format: 45 gives "45 min", (2, 15)
        /// gives "2hr 15min" and (3, 4) gives "3d 4hr". The caller picks the template that fits the
        /// span.
        /// </summary>
        public const string TimeFormatLessThanHour = "{0} min";
        public const string TimeFormatLessThanDay = "{0}hr {1}min";
        public const string TimeFormatMoreThanDay = "{0}d {1}hr";
        /// <summary>
        /// Clock formats: 15:00 with "htt" gives "3PM", 15:05 with "h:mmtt" gives "3:05PM", and
        /// with "h:mm tt" it gives "3:05 PM". The AM/PM designator comes from the culture in use.
        /// </summary>
        public const string TimeFormatWithoutMinutes = "htt";
        public const string TimeFormatWithMinutes = "h:mmtt";
        public const string TimeFormatWithSpacedAMPM = "h:mm tt";

        /// <summary>
        /// Month and day without leading zeros and a four-digit year. The "/" is replaced by the
        /// culture's date separator unless it is escaped.
        /// </summary>
        public const string DateFormat = "M/d/yyyy";
        #endregion

        #region Paypay Accounts Constants
        public const string PayPalPrivacypolicyUrl = "https://obleno.example/home/privacypolicy";
        public const string TermsAndConditionsUrl = "https://obleno.example/home/termsandconditions";
        public const string PayPalMerchantName = "Obleno Resturants LLC";
        #endregion Paypay Accounts Constants

        #region Gift Cards Constants

        /// <summary>
        /// Two-digit month and day, with a 24-hour "HH" hour, so 3 PM prints as 15. Formatting with
        /// USCulture keeps the "/" and ":" separators fixed.
        /// </summary>
        public const string GADateTimeFormat = "MM/dd/yyyy HH:mm:ss";
        /// <summary>
        /// CultureInfo is a class, so it cannot be const. Making it static readonly creates one
        /// instance that all callers share.
        /// </summary>
        public static readonly System.Globalization.CultureInfo USCulture = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Upper limit for a gift card balance: 220.
        /// </summary>
        public static readonly decimal MaxGiftCardBalance = 220m;
        public const string USD_CURRENCY_CODE = "USD";
        /// <summary>
        /// Card expiry as a two-digit month and year, for example 07/27.
        /// </summary>
        public const string CARD_EXPIRY_DATE_FORMAT = "MM/yy";
        //Maximum allowed number of payment methods
        public const int NoOfPaymentMethodAllowed = 3;
        /// <summary>
        /// Max length of a favorite name. FavoriteNameRegex allows the same range: the empty
        /// string, or 0 to 24 characters from letters, digits, some quote and dash marks,
        /// whitespace and Latin letters U+00C0 to U+017F.
        /// </summary>
        public const int FavoriteNameMaxChar = 24;
        /// <summary>
        /// Order preparing interval in minutes, per its note: 3.
        /// </summary>
        public const int OrderPreparingInterval = 3; // min
        /// <summary>
        /// One list instance shared by every reader. List&lt;string&gt;.Contains compares strings
        /// ordinally and is case-sensitive, so "Rewards" would not match "rewards".
        /// </summary>
        public static List<string> LoyaltyPointsScreenNames = new List<string>() { "rewards", "rewardsearned", "rewardsexpired" };
        #endregion Gift Cards Constants
        public const int RewardsCategoryId = -1;
        /// <summary>
        /// Holds the same hub name as SignalRHubName near the top.
        /// </summary>
        public const string NotificationHub = "NotificationHub";
        public const string deeplinkscheme = "obleno";

        #region OrderfooterInfoView
        public const string FirstName = "First Name";
        public const string LastName = "Last Name";
        public const string Email = "Email";
        public const string ZipCode = "ZipCode";
        #endregion OrderfooterInfoView

        /// <summary>
        /// Delay values for the GiveX error and the payment method error: 7000 and 2000.
        /// </summary>
        public const int GiveXErrorDelay = 7000;
        public const int PaymentMethodErrorDelay = 2000;
        public const string TopFiveCategory = "Top Five";
        /// <summary>
        /// An IANA time zone id for US Central time, so daylight saving is applied by whatever time
        /// zone lookup reads it.
        /// </summary>
        public const string CentralStandardTimeZone = "America/Chicago";
        public const string SignInCodeModal = "Sign in code";
        public const string NewDeviceModal = "New Device";
        public const string DeviceLockedModal = "Device locked";

        /// <summary>
        /// Maps MFA error codes to modal titles. Both the expired and the already-verified codes
        /// show "Code expired". The indexer throws KeyNotFoundException for any code not listed, so
        /// TryGetValue is needed for other codes.
        /// </summary>
        public static System.Collections.Generic.Dictionary<ErrorCode, string> MFAErrorModals = new System.Collections.Generic.Dictionary<ErrorCode, string>()
        {
            { ErrorCode.InvalidMFAToken, "Invalid code" },
            { ErrorCode.MFATokenExpired, "Code expired" },
            { ErrorCode.MFATokenAlreadyVerified, "Code expired" },
            { ErrorCode.MFATokenLockedOut, "30 min sign in lock" },
            { ErrorCode.MFADeviceIdIsNotSame, "Code for wrong device" },
        };

        #region Push Notifications
        /// <summary>
        /// Token-type and login-type names for the Facebook, Google and Apple sign-in paths, plus
        /// "Local".
        /// </summary>
        public const string FacebookAccessToken = "FacebookAccessToken";
        public const string GoogleAccessToken = "GoogleAccessToken";
        public const string AccessTokenTypeApple = "AppleAccessToken";
        public const string LoginTypeFacebook = "Facebook";
        public const string LoginTypeGoogle = "Google";
        public const string LoginTypeApple = "Apple";
        public const string Local = "Local";
        #endregion

        #region Order Status
        /// <summary>
        /// Keys for reading push payloads. The tags separate the kinds of message, and the
        /// remaining keys find the order id and payload data.
        /// </summary>
        public static class PushNotificationConstants
        {
            public const string OfferMessageTypeTag = "Offer";
            public const string OrderStatusMessageTypeTag = "OrderStatus";
            public const string OrderDeliveryStatusMessageTypeTag = "OrderDeliveryStatus";
            public const string FoodLockerStatusMessageTypeTag = "FoodLockerStatus";

            public const string OrderIdPushPayloadDataKey = "OrderId";
            /// <summary>
            /// These follow the standard APNs layout: "aps" holds "alert", which holds "title" and
            /// "body".
            /// </summary>
            public const string iOSApsDictionaryPushPayloadKey = "aps";
            public const string iOSAlertPushPayloadKey = "alert";
            public const string iOSAlertTitleComponentPushPayloadKey = "title";
            public const string iOSAlertMessageComponentPushPayloadKey = "body";
            public const string iOSBeanstalkUrlPushPayloadKey = "body";
            /// <summary>
            /// Data keys read from a push payload: messageType gives one of the type tags above,
            /// and payloadData holds the message data.
            /// </summary>
            public const string MessageTypeDataKey = "messageType";
            public const string PayloadDataKey = "payloadData";
        }
        public const string PICKUP_TEXT = "pickup";
        public const string PARKING_TEXT = "parking";
        public const string VIEW_RECEIPT_ICON_NAME = "ic_receipt_dark";
        public const string PICKUP_TIME_CHANGE_ICON_NAME = "ic_clock_dark";
        public const string ORDER_DETAILS_IOS_ICON_NAME = "OrderDetails";
        /// <summary>
        /// The Android icon name has a file extension and the iOS name does not, so the two
        /// platforms look up the image by different names.
        /// </summary>
        public const string ORDER_DETAILS_DROID_ICON_NAME = "orderdetails.png";
        public const string CANCEL_ORDER_ICON_NAME = "ic_cross_black.png";
        public const string DIRECTIONS_ICON_NAME = "ic_map_dark";
        public const string CALL_MY_DRIVER_ICON_NAME = "ic_phone_disabled.png";
        public const string HAZARD_LIGHTS_ICON_NAME = "img_hazardlights";
        public const string CURB_PARKING_ICON_NAME = "img_parkingspace";
        public const string CURBSIDE_PARKING_NUMBER_IMG_NAME = "img_curbside_order_status.png";
        public const string WB_LOGO_NAME = "ic_wblogo_dark.png";
        #endregion

        public const string WhatsNew = "WhatsNew";

        // Locations Details
        #region Location Details
        public const string SEARCH_LOCATION_PLACEHOLDER = "Address, City or ZIP";
        public const string LOCATION_SEGMENTED_BTN_NEARBY_TXT = "Nearby";
        public const string LOCATION_SEGMENTED_BTN_FAVORITES_TXT = "Favorites";
        /// <summary>
        /// Query key "q" read from a location deep link.
        /// </summary>
        public const string LOCATION_DEEPLINK_KEY = "q";
        public const string SERVINGS_UOM = "servings";
        #endregion
        #region Location Details
        public const string CHANGE_PICKUP_METHOD_NAV_PARAM = "change pickup method";
        public const string CREATE_ACCOUNT = "ic_account";
        public const string MILES_ABBREVIATION = "mi";
        /// <summary>
        /// Text shown on a location banner in place of a distance that is too large to print.
        /// </summary>
        public const string MAX_LOCATION_BANNER_MILES_TXT = "999+";
        public const string TABLE_CHECK_IN_ICON_NAME = "img_tablecheckin";
        public const string PRE_TABLE_CHECK_IN_NUMBER_IMG_NAME = "img_pre_table_check_in_order_status.png";
        public const string TABLE_CHECK_IN_NUMBER_IMG_NAME = "img_table_check_in_order_status.png";
        public const string TABLE_CHECK_IN_TEMPLATE = "img_tablecheckin_template";
        public const string AVAILABLE_SLOT = "availableslot";
        public const string NEED_HELP_ICON_NAME = "ic_exclamation_mark";
        public const string HEART_UNFILLED_ICON_NAME = "ic_heart_unfilled_dark";
        #endregion
        #region Gift Cards Constants
        public const string GIFTCARD_DARK_ICON_NAME = "ic_giftcard_dark";
        //Facebook Params
        public const string Digital = "Digital";
        public const string FACEBOOK_TRANSACTIONID_PARAM = "transaction_id";
        public const string FACEBOOK_COUPON_PARAM = "coupon";
        public const string FACEBOOK_PAYMENT_TYPE_PARAM = "payment_type";
        public const string FACEBOOK_PICKUP_TIME_PARAM = "pickup_time";
        public const string FACEBOOK_PICKUP_METHOD_PARAM = "pickup_method";
        public const string FACEBOOK_PICKUP_METHOD_COST_PARAM = "pickup_method_cost";
        public const string FACEBOOK_LOCATION_ID_PARAM = "LocationId";
        #endregion Gift Cards Constants

        /// <summary>
        /// The update result text "1" that is counted as a successful update.
        /// </summary>
        public const string UPDATE_SUCCESFUL = "1";
        public const string BRAZE_CARD_CACHE_KEY = "brazeCardMapping";
        public const string BRAZE_IMG_HEIGHT_EXTRAS_KEY = "ImageHeight";
        public const string BRAZE_IMG_WIDTH_EXTRAS_KEY = "ImageWidth";
        /// <summary>
        /// Default width for a content card image, 320, used where the extras give no ImageWidth.
        /// </summary>
        public const int BRAZE_DEFAULT_WIDTH = 320;
        /// <summary>
        /// Time limit for a content card request, 3.5 seconds.
        /// </summary>
        public const int CONTENT_CARD_REQUEST_TIMEOUT_MS = 3500;
        public const string BACKGROUND_LOCATION_REQUEST_KEY = "backgroundLocationRequestedKey";
        public const string LOCATION_ACCESS_MODE_NAV_KEY = "locationAccessMode";
        public const string DELETE_ACCOUNT_CONFIRMATION_POPUP_NAV_KEY = "deleteConfirmation";

        // Profile Constants
        public const string VIEW_PAYMENT_ICON = "ic_pay";
        public const string VIEW_REWARD_ICON = "ic_view_reward";
        public const string ADD_WALLET_ICON = "ic_wallet";
        public const string ADD_CAMERA_ICON = "ic_camera";

        public const string BASE_CATEGORY_MENU_DATA_CACHE_KEY = "baseCategoryMenuDataKey";
        public const string CATEGORY_ID_MENU_NAV_DATA_PROP_NAME = "CategoryId";
        public const string CATEGORY_NAME_MENU_NAV_DATA_PROP_NAME = "CategoryName";

        public const string POINTS_TUTORIAL_MODAL_SHOWN_KEY = "didShowPointsTutorialModal";

        /// <summary>
        /// Keys for deep links: the coupon code query parameter, the key for a deep link that came
        /// from a notification, and the AppLink query parameter.
        /// </summary>
        public static class DeepLinkConstants
        {
            public const string CouponCodeQueryStringTag = "couponCode";
            public const string NotificationDeepLinkKey = "NotificationDeepLinkKey";
            public const string AppLinkQueryParamKey = "AppLink";
        }

        public const string Obleno = "Obleno";
        public const string WbChannelDescription = "Obleno Notifications";

        /// <summary>
        /// Order-type codes. Some are short codes ("DI", "DRT", "REW") and others are full words,
        /// so a comparison must use the exact text shown.
        /// </summary>
        public const string DineIn = "DI";
        public const string TakeOut = "Take-Out";
        public const string DriveThru = "DRT";
        public const string Curbside = "Curbside";
        public const string Delivery = "Delivery";
        public const string Rewards = "REW";
        public const string MobileOrder = "Mobile-Order";
        public const string GroupOrdering = "Group Ordering";

        /// <summary>
        /// Names for the screen or source that launched the app, such as home, rewards, menu, order
        /// status, offer or geofence.
        /// </summary>
        public const string HomeScreenLaunch = "home_screen_launch";
        public const string RewardScreenLaunch = "reward_screen_launch";
        public const string MenuScreenLaunch = "menu_screen_launch";
        public const string OrderStatusLaunch = "order_status_launch";
        public const string HomeScreenOffer = "home_screen_offer";
        public const string HomeScreenGeofence = "home_screen_geofence";

        //Braze
        public const string Version = "version";
        /// <summary>
        /// Property names sent with Braze events, such as reward count, pickup type, coupon code
        /// and geofence details.
        /// </summary>
        public const string RewardCount = "reward_count";
        public const string Unit = "unit";
        public const string PickupType = "pickup_type";
        public const string CouponCode = "coupon_code";
        public const string Geofence = "geofence";
        public const string GeofenceTag = "geofence_tag";
        public const string GeofenceExternalId = "geofence_external_id";

        public const string CallbackUriScheme = "callbackschemeplaceholder"; //<REVERSED_CLIENT_ID_OF_CLIENT_APP>
        /// <summary>
        /// Callback URI scheme string for the app.
        /// </summary>
        public const string CallbackUriObleno = "com.obleno.callback";
        public const string AppleAccessToken = "AppleAccessToken";
        public const string OrderLocationPickupTabTitle = "Pickup";
        public const string OrderLocationDeliveryTabTitle = "Delivery";
        /// <summary>
        /// In .NET MAUI Shell, GoToAsync("..") goes back one page, so this route closes the current
        /// view.
        /// </summary>
        public const string DismissView = "..";

        // Favorite Name
        public const string FavoriteNameRegex = @"(^$)|^[a-zA-Z0-9Àÿs.‘'’\-\s\u00C0-\u017F]{0,24}$";

        // Query Params
        public const string LocationViewTabModeQueryParam = "LocationViewTabModeQueryParam";
        public const string LocationViewScreenModeQueryParam = "LocationViewScreenModeQueryParam";
        public const string AddVisitLocationQueryParam = "AddVisitLocationQueryParam";
        public const string CustomerCareLocationQueryParam = "CustomerCareLocationQueryParam";
        public const string IsEditAddressFlowQueryParam = "IsEditAddressFlowQueryParam";

        // Regex
        public const string OrderTotalRegex = @"^\d{1,4}(\.\d{1,2})?$";

        public const string ContentCardTag = "Tag:";
        public const string ContentCardButton = "Button:";
        public const string NoModiferGroupImageName = "ic_no_modifer_group.png";
        public const string BirthDateFormat = "MMMM d, yyyy";
        /// <summary>
        /// Pixel height of 670 that separates a small device from a larger one.
        /// </summary>
        public const int SmallDevicePixelHeightThreshold = 670;

        // Order Fluid Customizations
        public const string EditDeliveryLocationSelectedLocationQueryParam = "EditDeliveryLocationSelectedLocationQueryParam";
        /// <summary>
        /// Activity request codes for Google Pay and the Android push permission. The two values
        /// are distinct, so their results can be told apart.
        /// </summary>
        public const int GooglePayPaymentRequestCode = 1000;
        public const int AndroidPushPermissionRequestCode = 1001;
        public const string DeliveryAddressNavigationEnumQueryParam = "DeliveryAddressNavigationEnumQueryParam";

        public const int YEARLY_REFERRAL_LIMIT = 50;
        /// <summary>
        /// Android package names of the two Google payment apps, used to look for either one on the
        /// device.
        /// </summary>
        public const string GooglePayPackageName = "com.google.android.apps.walletnfcrel";
        public const string GPayPackageName = "com.google.android.apps.nbu.paisa.user";
        /// <summary>
        /// Fill {0} with the pass payload: string.Format(GooglePassUrl, token) gives the full save
        /// link for the pass.
        /// </summary>
        public const string GooglePassUrl = "https://pay.google.com/gp/v/save/{0}";
        public const string UserOrderInfoQueryParam = "UserOrderInfoQueryParam";
        public const string ReferralCode = "ReferralCode";

        public const string OBLENO = "Obleno";
        public const string OblenoPrivacyPolicyUrl = "https://obleno.example/home/privacypolicy";
        public const string PushNotificationPermissionKey = "PushNotificationPermissionKey";
        public const string PermissionPrimersCompletePreferenceKey = "PermissionPrimersCompletePreferenceKey";

        public const string ContactCustomerCareyUrl = "https://obleno.example/contact-us";
        public const string ObleNoOnlineUrl = "https://obleno.example";
        public const string ShopDotObleNoUrl = "https://shop.obleno.example/";
        public const string OblenoTermsAndConditionsUrl = "https://obleno.example/home/termsandconditions";
        public const string TellMeMoreUrl = "https://stories.obleno.example/were-bringing-you-a-new-way-to-order";

        /// <summary>
        /// Joins a formatted time: string.Format(AtTimeFormatTemplate, "3:05 PM") gives "at 3:05
        /// PM".
        /// </summary>
        public const string AtTimeFormatTemplate = "at {0}";
        /// <summary>
        /// Maximum number of favorite orders: 12.
        /// </summary>
        public const int MaxFavoriteOrders = 12;
        public const string ReferralCodeSignupPropertyKey = "ReferralCodeSignupPropertyKey";
        // Google Map API
        public const string PickupLocationLayers = "address,locality,state,postalCode";
        /// <summary>
        /// Delivery uses only the address layer, while PickupLocationLayers also takes locality,
        /// state and postal code, so pickup searches match broader places.
        /// </summary>
        public const string DeliveryLocationLayer = "address";

        // Edit Profile
        public const string EditFirstName = "Firstname";
        public const string EditLastName = "Lastname";
        // Tutorial Screen
        public const string TutorialScreenKey = "TutorialScreenKey";

        // Shell
        public const string ShellContentRootViewId = "ShellContentRootViewId";

        // Location Details
        public const string LocationDetailsFavoriteLocationFuncKey = "LocationDetailsFavoriteLocationFuncKey";
        /// <summary>
        /// Key for the stored count of redeemed rewards.
        /// </summary>
        public const string RedeemedRewardsCountCacheKey = "RedeemedRewardsCountCacheKey";

        // Android Notification Channel
        public const string AndroidPushNotificationChannelId = "wb_channel_01";

        /// <summary>
        /// A lowercase message fragment. string.Contains and Equals are case-sensitive by default,
        /// so its casing matters wherever it is compared.
        /// </summary>
        public const string PalPalExceptionMessage = "canceled by the user";
    }
}
