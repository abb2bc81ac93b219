namespace OBDATEC.Mobile.CX.Dtos.Home;

/// <summary>
/// A dashboard card item's type (the server's names end in Card) and the kind of card view model
/// and template it gets; the two names of one card share a value.
/// </summary>
public enum CardType
{
    Header,
    Braze,
    BrazeContent,
    Content,
    ContentCard = Content,
    ContentCard2,
    ContentCardBraze,
    CarouselStores,
    CarouselOrderAgain,
    QuickLinks,
    AccountGuest,
    AccountGuestCard = AccountGuest,
    AccountSignedIn,
    AccountSignedInCard = AccountSignedIn,
    OrderStatus,
    Order = OrderStatus,
    AccountOrderStatusCard = OrderStatus,
    RecentOrders,
    RecentOrdersCard = RecentOrders,
    FavoriteOrders,
    FrequentOrders = FavoriteOrders,
    Loyalty,
    TabCard,
    TabCardOptions = TabCard,
    WhatsNew,
    NullCard
}
