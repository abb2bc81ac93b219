namespace OBDATEC.Mobile.CX.Dtos.Home;

public enum CardType
{
    Header,
    Braze,
    BrazeContent,
    Content,
    ContentCard,
    ContentCard2,
    ContentCardBraze,
    CarouselStores,
    CarouselOrderAgain,
    QuickLinks,
    AccountGuest,
    AccountGuestCard,
    AccountSignedIn,
    AccountSignedInCard,
    AccountOrderStatusCard,
    OrderStatus,
    Order,
    RecentOrders,
    RecentOrdersCard,
    FavoriteOrders,
    FrequentOrders,
    Loyalty,
    TabCard,
    TabCardOptions,
    WhatsNew,
    NullCard
}
