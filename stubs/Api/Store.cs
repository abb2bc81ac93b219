// Stand-in for the app's backend: its in-memory state, loaded from seed.json at start.
using System.Security.Cryptography;
using Microsoft.AspNetCore.SignalR;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Dtos.SignalR;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

namespace OBDATEC.Stubs.Api;

public class Seed
{
    public GeoCoordinate ClientArea { get; set; }
    public int TncVersion { get; set; }
    public List<Site> Locations { get; set; }
    public List<Amenity> Amenities { get; set; }
    public OrderCheckInOption CheckIn { get; set; }
    public MenuSeed Menu { get; set; }
    public List<PointCategory> PointMenu { get; set; }
    public ExclusiveRewardsResponse ExclusiveRewards { get; set; }
    public int SignUpPoints { get; set; }
    public int ReferralPoints { get; set; }
    public OrderConfig OrderConfig { get; set; }
    public DeliverySeed Delivery { get; set; }
    public List<AppVersionSeed> AppVersions { get; set; }
    public Dictionary<string, List<Newtonsoft.Json.Linq.JObject>> Settings { get; set; }
    public Dictionary<string, string> Content { get; set; }
    public DashboardCardResponse DashboardCards { get; set; }
    public List<Faq> Faqs { get; set; }
    public FeedbackValues FeedbackValues { get; set; }
    public List<MobileImage> MarketingImages { get; set; }
    public List<OrderStatusImage> OrderStatusImages { get; set; }
    public List<Offer> Offers { get; set; }
    public Dictionary<string, int> PaperCoupons { get; set; }
    public PhysicalCouponSettings PhysicalCouponSettings { get; set; }
    public List<StoredValueCard> StoredValueCards { get; set; }
    public FeatureConfiguration GiftCards { get; set; }
    public List<RadarPlace> RadarAddresses { get; set; }
}

/// <summary>A restaurant: the Location the app reads plus what the backend alone knows.</summary>
public class Site
{
    public Location Location { get; set; }
    public List<PickupType> PickupTypes { get; set; }
    public TimeSpan Opens { get; set; }
    public TimeSpan Closes { get; set; }
    public int PrepMinutes { get; set; }
    public decimal TaxRate { get; set; }
    public List<string> DeliveryZips { get; set; }
    public List<string> Parking { get; set; }
    public List<string> Tables { get; set; }

    public TimeZoneInfo Zone => TimeZoneInfo.TryFindSystemTimeZoneById(Location.TimeZone ?? "", out var z) ? z : TimeZoneInfo.Utc;
    public DateTime LocalTime(DateTime utc) => TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utc, DateTimeKind.Utc), Zone);

    public bool IsOpenAt(DateTime utc)
    {
        var t = LocalTime(utc).TimeOfDay;
        return Closes >= TimeSpan.FromDays(1) && Opens == TimeSpan.Zero || (t >= Opens && t < Closes);
    }
}

public class MenuSeed
{
    public List<CategorySeed> Categories { get; set; }
    public List<ExpandedCustomizationGroup> CustomizationGroups { get; set; }
    public List<ExpandedSpecialInstruction> SpecialInstructions { get; set; }
    public List<ExpandedIngredient> Ingredients { get; set; }
}

public class CategorySeed
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public List<ParentSeed> Recipes { get; set; }
}

public class ParentSeed
{
    public int Id { get; set; }
    public string Name { get; set; }
    public bool UseMealBuilder { get; set; }
    public List<ChildSeed> Recipes { get; set; }
}

public class ChildSeed
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int RecipeTypeId { get; set; }
    public decimal Price { get; set; }
    public bool IsDefaultChild { get; set; }
    public int Calories { get; set; }
    public List<int> CustomizationGroupIds { get; set; }
    public List<IngredientMultiplier> Ingredients { get; set; }
    public List<MealBuilderGroup> MealBuilderGroups { get; set; }
}

public class PointCategory
{
    public int Id { get; set; }
    public string Name { get; set; }
    public List<PointMenuItem> Items { get; set; }
}

public class DeliverySeed
{
    public decimal Fee { get; set; }
    public decimal ServiceFee { get; set; }
    public decimal MaxDeliveryAmount { get; set; }
    public int MinutesToDropoff { get; set; }
}

public record AppVersionSeed(string Name, string Minimum, string Latest);
public record RadarPlace(string AddressLabel, string FormattedAddress, string City, string StateCode, string PostalCode, double Latitude, double Longitude);

public class StoredValueCard
{
    public string Number { get; set; }
    public string SecurityCode { get; set; }
    public decimal Balance { get; set; }
}

/// <summary>A signed-up user and everything the backend keeps for them.</summary>
public class Account
{
    public string Id { get; set; }
    public User User { get; set; }
    public string Password { get; set; }
    public string TemporaryPassword { get; set; }
    public DateTime TemporaryPasswordUtc { get; set; }
    public HashSet<string> Devices { get; } = new();
    public int TncVersion { get; set; }
    public string ReferralCode { get; set; }
    public int Referrals { get; set; }
    public int Points { get; set; }
    public string CardNumber { get; set; }
    public List<Tag> Tags { get; } = new();
    public List<string> PushTokens { get; } = new();
    public List<ExpandedDeliveryAddressResponse> Addresses { get; } = new();
    public List<UserMealInfo> Favorites { get; } = new();
    public HashSet<int> FavoriteLocations { get; } = new();
    public List<Newtonsoft.Json.Linq.JObject> QuickLinks { get; set; }
    public List<PaymentMethod> PaymentMethods { get; } = new();
    public PaymentPreference Wallet { get; } = new() { IsFirstLoad = true };
    public HashSet<int> OfferIds { get; } = new();
    public HashSet<int> RedeemedOffers { get; } = new();
    public List<(RewardPointMenuItem Reward, PointMenuItem Item)> Rewards { get; } = new();
    public List<object> History { get; } = new();
    public HashSet<string> ClaimedVisits { get; } = new();
    /// <summary>The day the member last claimed a visit: one claim a day.</summary>
    public DateTime VisitClaimedOn { get; set; }

    public void AddPoints(int points, string description)
    {
        Points += points;
        History.Add(new { DateTime = DateTime.Now, DateTimeUtc = DateTime.UtcNow, Points = points, Description = description, Balance = Points });
    }
}

public class Order
{
    public UserOrderInfo Info { get; set; }
    /// <summary>The id of the order's meal, a number as the app reads it; favoriting the order saves the meal under it.</summary>
    public string MealId { get; set; }
    public Account Owner { get; set; }
    public string IdempotencyKey { get; set; }
    public Site Site { get; set; }
    public List<Line> Lines { get; set; }
    public OrderTotal Total { get; set; }
    public OrderPaymentInfo Payment { get; set; }
    public int PointsEarned { get; set; }
    public List<(RewardPointMenuItem, PointMenuItem)> RewardsUsed { get; set; } = new();
    public string OriginPoint { get; set; }
    public DateTime NextStepUtc { get; set; }
}

/// <summary>One priced line of a meal: the recipe, its chosen modifiers and what they cost.</summary>
public record Line(MealRecipe Recipe, ChildSeed Child, decimal UnitPrice, decimal Price, List<(string Name, decimal Price)> Modifiers);

public class Store
{
    public Seed Seed { get; private set; }
    public IHubContext<NotificationHub> Hub { get; set; }
    public bool ApprovePayments { get; set; }
    public TimeSpan StatusStep { get; set; } = TimeSpan.FromSeconds(20);
    public List<Mail> Outbox { get; } = new();
    public List<FeedbackRequest> Feedbacks { get; } = new();
    public Dictionary<string, Dictionary<string, object>> Trips { get; } = new();

    public Dictionary<string, Account> Accounts { get; } = new(StringComparer.OrdinalIgnoreCase);
    public Dictionary<string, Account> Tokens { get; } = new();
    public Dictionary<string, Account> RefreshTokens { get; } = new();
    public Dictionary<string, (Account Account, string Device, string Code, int Tries)> MfaTokens { get; } = new();
    public Dictionary<string, StoredValueCard> Cards { get; } = new();
    public Dictionary<long, Order> Orders { get; } = new();
    public Dictionary<string, DeliveryQuoteResponse> Quotes { get; } = new();
    public Dictionary<Guid, (BalanceInquiryResponse Card, Account Buyer, PurchaseRequest Request)> VirtualGiftCards { get; } = new();
    public Dictionary<string, object> PazeSessions { get; } = new();
    private readonly List<(string Group, SignalRMessage Message)> pushes = new();
    public long NextOrderNumber { get; set; } = 10001;
    public int NextId { get; set; } = 1;

    public static Store Load()
    {
        using var stream = typeof(Store).Assembly.GetManifestResourceStream("seed.json");
        var seed = JsonConvert.DeserializeObject<Seed>(new StreamReader(stream).ReadToEnd());
        var store = new Store { Seed = seed };
        foreach (var card in seed.StoredValueCards) store.Cards[card.Number] = card;
        // The menu shows its names where the seed gives no display text; ingredient lists are never left out.
        foreach (var g in seed.Menu.CustomizationGroups.SelectMany(g => g.ModifierGroups.SelectMany(m => m.Modifiers.SelectMany(x => (x.SpecialInstructions ?? []).Cast<PresentableObject>().Prepend(x)).Prepend(m)).Prepend(g)))
            g.DisplayText ??= g.Name;
        foreach (var m in seed.Menu.CustomizationGroups.SelectMany(g => g.ModifierGroups.SelectMany(m => m.Modifiers))) m.Ingredients ??= [];
        // Modifier groups are served from the menu's start on, as its recipes are.
        foreach (var m in seed.Menu.CustomizationGroups.SelectMany(g => g.ModifierGroups)) m.Availability ??= new Availability { Effective = new DateTime(2020, 1, 1) };
        return store;
    }

    public static string NewToken() => Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
    public static string Digits(int n) => string.Concat(Enumerable.Range(0, n).Select(_ => RandomNumberGenerator.GetInt32(10)));

    public Account UserByToken(string header)
    {
        if (string.IsNullOrWhiteSpace(header)) return null;
        var token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header[7..].Trim() : header.Trim();
        return Tokens.GetValueOrDefault(token);
    }

    public TokenInfo IssueTokens(Account account)
    {
        var info = new TokenInfo { AccessToken = NewToken(), RefreshToken = NewToken() };
        Tokens[info.AccessToken] = account;
        RefreshTokens[info.RefreshToken] = account;
        return info;
    }

    public void Revoke(Account account)
    {
        foreach (var key in Tokens.Where(t => t.Value == account).Select(t => t.Key).ToList()) Tokens.Remove(key);
        foreach (var key in RefreshTokens.Where(t => t.Value == account).Select(t => t.Key).ToList()) RefreshTokens.Remove(key);
    }

    public Site Site(long id) => Seed.Locations.FirstOrDefault(s => s.Location.Id == id) ?? throw ApiError.NotFound(ErrorCode.LocationNotFound);

    /// <summary>The site's Location as the app reads it, with distance from an origin and open state now.</summary>
    public Location View(Site site, double? lat = null, double? lng = null, Account user = null)
    {
        var l = JsonConvert.DeserializeObject<Location>(JsonConvert.SerializeObject(site.Location));
        if (lat.HasValue && lng.HasValue) l.Distance = Math.Round(Miles(lat.Value, lng.Value, l.Latitude, l.Longitude), 2);
        var open = site.IsOpenAt(DateTime.UtcNow);
        l.OpenStatus = open ? "Open" : "Closed";
        l.OpenInfo = site.Closes >= TimeSpan.FromDays(1) && site.Opens == TimeSpan.Zero ? "24 hours" : $"{DateTime.Today.Add(site.Opens):h:mm tt} - {DateTime.Today.Add(site.Closes):h:mm tt}";
        l.TaxRates = new List<OBDATEC.Mobile.CX.Dtos.Pricing.EffectiveTaxRate> { new() { EffectiveUtc = new DateTime(2020, 1, 1), TaxRate = site.TaxRate, TaxRoundingType = TaxRoundingType.Currency } };
        l.IsFavorite = user?.FavoriteLocations.Contains(l.Id) ?? false;
        l.PickupTypes = site.PickupTypes;
        if (site.PickupTypes.Contains(PickupType.Delivery)) l.DefaultDSPConfig = new DeliveryServiceProviderConfig { MaxDeliveryAmount = Seed.Delivery.MaxDeliveryAmount };
        // The site's hours every day for each service area its pickup types use (closing at or before opening runs past midnight).
        var days = Enum.GetValues<DayOfWeek>().Select(d => new DaySchedule { DayOfWeek = d, OpenTime = site.Opens, CloseTime = TimeSpan.FromTicks(site.Closes.Ticks % TimeSpan.TicksPerDay) }).ToList();
        l.ServiceAreaSchedules = new PickupTypeItems().Where(p => site.PickupTypes.Contains(p.PickupType)).SelectMany(p => p.ServiceAreas).Distinct().Select(a => new ServiceAreaSchedule { ServiceArea = a, Days = days }).ToList();
        return l;
    }

    public static double Miles(double lat1, double lng1, double lat2, double lng2)
    {
        const double r = 3958.8;
        double Rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lng2 - lng1) / 2), 2);
        return 2 * r * Math.Asin(Math.Sqrt(a));
    }

    // ---- order status: moves on by itself and is pushed to the owner's hub group ----

    private static readonly OrderStatus[] Steps = { OrderStatus.Placed, OrderStatus.QueuedForPreparation, OrderStatus.StartedPreparing, OrderStatus.IsReady, OrderStatus.PickedUp };

    public void Tick()
    {
        lock (this)
        {
            foreach (var order in Orders.Values.Where(o => o.NextStepUtc <= DateTime.UtcNow && Array.IndexOf(Steps, o.Info.Status) is >= 0 and < 4).ToList())
                Advance(order.Info.OrderNumber);
        }
        Flush();
    }

    public void Advance(long orderId)
    {
        var order = Orders.GetValueOrDefault(orderId) ?? throw ApiError.NotFound(ErrorCode.OrderDoesNotExist);
        var i = Array.IndexOf(Steps, order.Info.Status);
        if (i < 0 || i == Steps.Length - 1) return;
        SetStatus(order, Steps[i + 1]);
    }

    public void SetStatus(Order order, OrderStatus status)
    {
        order.Info.Status = status;
        order.NextStepUtc = DateTime.UtcNow + StatusStep;
        if (order.Info.DeliveryInfo != null)
        {
            order.Info.DeliveryInfo.Status = status switch
            {
                OrderStatus.Placed => DeliveryStatus.OrderReceived,
                OrderStatus.QueuedForPreparation or OrderStatus.StartedPreparing => DeliveryStatus.PreparingPickup,
                OrderStatus.IsReady => DeliveryStatus.OutForDelivery,
                OrderStatus.PickedUp => DeliveryStatus.Delivered,
                _ => DeliveryStatus.CanceledByCustomer
            };
            Push(order, nameof(OrderDeliveryStatusMessage), new OrderDeliveryStatusMessage { OrderId = order.Info.OrderNumber, DeliveryStatus = order.Info.DeliveryInfo.Status, EstimatedDropoffTimeUtc = order.Info.DeliveryInfo.EstimatedDeliveryTimeUtc });
        }
        Push(order, nameof(OrderStatusMessage), new OrderStatusMessage { OrderId = order.Info.OrderNumber, OrderStatus = status });
    }

    private void Push(Order order, string type, object message) =>
        pushes.Add((order.Owner?.Id ?? order.Info.GuestOrderGuid, new SignalRMessage { MessageType = type, Payload = JsonConvert.SerializeObject(message) }));

    /// <summary>Sends the queued hub messages; called outside the lock.</summary>
    public void Flush()
    {
        List<(string Group, SignalRMessage Message)> batch;
        lock (this) { batch = pushes.ToList(); pushes.Clear(); }
        foreach (var (group, message) in batch)
            Hub?.Clients.Group(group).SendAsync("ShowNotification", message).GetAwaiter().GetResult();
    }

    /// <summary>The payment processors behind the backend: they decline unless ApprovePayments is set.</summary>
    public void Charge(PaymentType type, decimal amount)
    {
        if (amount <= 0 || ApprovePayments) return;
        throw new ApiError(402, (int)(type switch
        {
            PaymentType.PayPal or PaymentType.PayPalBraintree => ErrorCode.PaypalTransactionGotRefused,
            PaymentType.CreditCard => ErrorCode.CardDeclined,
            _ => ErrorCode.PaymentAuthorizationFailed
        }), "The payment processor declined the payment.");
    }
}
