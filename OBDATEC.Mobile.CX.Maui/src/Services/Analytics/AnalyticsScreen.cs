/*
 * Lists screens for analytics. Each instance holds a screen name, passed to the AnalyticsBaseValue
 * base, and one platform class name picked at construction. The constructor receives an iOS and an
 * Android class name and keeps only one, chosen by the inherited IsAndroid flag; the other is
 * discarded. As in the sibling types, constructors are private and every static property creates a
 * new object on each read, so the platform choice is made again on every access.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Analytics
{
    public class AnalyticsScreen : AnalyticsBaseValue
    {
        /// <summary>
        /// Holds whichever class name the constructor selected. Its public setter lets outside code
        /// overwrite it later, but each fresh instance from a static property starts again from the
        /// selected value.
        /// </summary>
        public string ScreenClassName { get; set; }

        AnalyticsScreen(string stringName, string iOSScreenClassName, string androidScreenClassName) : base(stringName)
        {
            // C# runs base(stringName) before this body, so IsAndroid is read after the base is
            // constructed. When it is true the Android name is kept; otherwise the iOS name is.
            // For Home that gives "FormHomeActivity" on Android and "HomeView" otherwise.
            ScreenClassName = IsAndroid ? androidScreenClassName : iOSScreenClassName;
        }

        public static AnalyticsScreen Home => new AnalyticsScreen("Home", "HomeView", "FormHomeActivity");
        public static AnalyticsScreen StartNewOrder => new AnalyticsScreen("StartNewOrder", "OrderLandingViewController", "StartNewOrderActivity");
        public static AnalyticsScreen SelectALocation => new AnalyticsScreen("SelectALocation", "SelectLocationPickUpViewController", "LocationPickUpActivity");
        public static AnalyticsScreen OrderMenu => new AnalyticsScreen("OrderMenu", "OrderMenuViewController", "OrderMenuActivity");
        /// <summary>
        /// Customize1 and Customize2 share both class names, so only their screen names tell them
        /// apart. MyOrder and Order below are paired the same way.
        /// </summary>
        public static AnalyticsScreen Customize1 => new AnalyticsScreen("Customize1", "OrderCustomizationViewController", "MenuCustomizeActivity");
        public static AnalyticsScreen Customize2 => new AnalyticsScreen("Customize2", "OrderCustomizationViewController", "MenuCustomizeActivity");
        public static AnalyticsScreen MyOrder => new AnalyticsScreen("MyOrder", "OrderSummaryViewController", "MyOrderActivity");
        public static AnalyticsScreen Order => new AnalyticsScreen("Order", "OrderSummaryViewController", "MyOrderActivity");
        public static AnalyticsScreen BeginCheckout => new AnalyticsScreen("BeginCheckout", "BeginCheckoutViewController", "BeginCheckOutActivity");
        public static AnalyticsScreen AddPayment => new AnalyticsScreen("AddPayment", "AddCheckoutPaymentMethodViewController", "AddPaymentCheckOutActivity");
        public static AnalyticsScreen ConfirmAndPay => new AnalyticsScreen("ConfirmAndPay", "ConfirmNPayVC", "ConfirmAndPayActivity");
        public static AnalyticsScreen OrderPlaced => new AnalyticsScreen("OrderPlaced", "OrderPlacedViewController", "OrderPlacedActivity");
        public static AnalyticsScreen OrderPreparing => new AnalyticsScreen("OrderPreparing", "OrderPreparingVC", "OrderPreparingActivity");
        /// <summary>
        /// FindYourMenu, Locations, LocationDetail and EditFavoriteOrders all give
        /// "OrderMenuActivity" on Android. Their iOS names differ, except that FindYourMenu matches
        /// OrderMenu.
        /// </summary>
        public static AnalyticsScreen FindYourMenu => new AnalyticsScreen("FindYourMenu", "OrderMenuViewController", "OrderMenuActivity");
        public static AnalyticsScreen Locations => new AnalyticsScreen("Locations", "LocationLandingViewController", "OrderMenuActivity");
        public static AnalyticsScreen LocationDetail => new AnalyticsScreen("LocationDetail", "DetailsViewController", "OrderMenuActivity");
        public static AnalyticsScreen EditFavoriteOrders => new AnalyticsScreen("EditFavoriteOrders", "ManageFavoriteOrderViewController", "OrderMenuActivity");
        /// <summary>
        /// From Rewards on, most entries pass the same class name for both platforms, so IsAndroid
        /// has no effect on their ScreenClassName. SignIn and SignOut are the exceptions.
        /// </summary>
        public static AnalyticsScreen Rewards => new AnalyticsScreen("Rewards", "RewardOfferView", "RewardOfferView");
        public static AnalyticsScreen Offers => new AnalyticsScreen("Offers", "OfferListView", "OfferListView");
        public static AnalyticsScreen OfferDetails => new AnalyticsScreen("OfferDetails", "OfferListView", "OfferListView");
        public static AnalyticsScreen SignIn => new AnalyticsScreen("SignIn", "SignInViewController", "OfferListView");
        public static AnalyticsScreen SetPickupMethod => new AnalyticsScreen("SetPickupMethod", "SetPickupMethod", "SetPickupMethod");

        /// <summary>
        /// The property name and screen name differ here: SelectPickupDeliveryView carries the
        /// screen name "SelectPickupDelivery", and ReceiptView below carries "Receipt".
        /// </summary>
        public static AnalyticsScreen SelectPickupDeliveryView => new AnalyticsScreen("SelectPickupDelivery", "SelectPickupDeliveryView", "SelectPickupDeliveryView");
        public static AnalyticsScreen ReceiptView => new AnalyticsScreen("Receipt", "Receipt", "Receipt");

        public static AnalyticsScreen SignOut => new AnalyticsScreen("SignOut", "MoreViewController", "LeftNavigationMenu");

        public static AnalyticsScreen MyRewards => new AnalyticsScreen("MyRewards", "MyRewardsView", "MyRewardsView");
        public static AnalyticsScreen AllRewards => new AnalyticsScreen("AllRewards", "AllRewardsView", "AllRewardsView");

        public static AnalyticsScreen ContactUs => new AnalyticsScreen("ContactUs", "ContactUsView", "ContactUsView");

        /// <summary>
        /// The four status screens and OrdersStatus use identical class names on both platforms,
        /// each being the screen name with a View suffix.
        /// </summary>
        public static AnalyticsScreen CurbsideOrderStatus => new AnalyticsScreen("CurbsideOrderStatus", "CurbsideOrderStatusView", "CurbsideOrderStatusView");
        public static AnalyticsScreen DeliveryOrderStatus => new AnalyticsScreen("DeliveryOrderStatus", "DeliveryOrderStatusView", "DeliveryOrderStatusView");
        public static AnalyticsScreen DineInOrderStatus => new AnalyticsScreen("DineInOrderStatus", "DineInOrderStatusView", "DineInOrderStatusView");
        public static AnalyticsScreen DriveThruOrderStatus => new AnalyticsScreen("DriveThruOrderStatus", "DriveThruOrderStatusView", "DriveThruOrderStatusView");

        public static AnalyticsScreen OrdersStatus => new AnalyticsScreen("OrdersStatus", "OrdersStatusView", "OrdersStatusView");
    }
}
