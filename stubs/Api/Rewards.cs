// Stand-in for the app's backend: rewards points with redeem/refund and exclusive rewards
// (IRewardsApi), offers and paper coupons (IOffersApi), favorite meals and locations (IFavoritesApi).
using System.Text.RegularExpressions;
using OBDATEC.Mobile.CX.Dtos.Offers;

namespace OBDATEC.Stubs.Api;

public static class RewardRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("GET", "/me/menu-item-points", c => new { c.User.Points, Items = Rewards(c.User) }, auth: true);
        app.On("GET", "/me/menu-item-points/redeemed", c => c.User.Rewards.Where(r => r.Item.Points <= (c.QueryInt("maximum-points") ?? int.MaxValue))
            .Take(c.QueryInt("count") ?? int.MaxValue).Select(r => Http.With(new RedeemedRewardPointMenuItem { ImageUrl = r.Item.ImageUrl }, new { r.Reward.UniqueId, ItemId = r.Item.Id, r.Item.Name, r.Item.Points })).ToList(), auth: true);
        app.On("GET", "/me/rewards/active", c => c.User.History.TakeLast(20).Reverse().ToList(), auth: true);
        app.On("GET", "/rewards/program_info", c => new { Name = "Obleno Rewards", PointsPerDollar = c.S.Seed.OrderConfig.OrderTotalToPointsMultiplier });
        app.On("GET", "/rewards/loyalty-config", c => new { Mode = LoyaltyMode.AppModen, PointsPerDollar = c.S.Seed.OrderConfig.OrderTotalToPointsMultiplier });
        app.On("GET", "/rewards/recipe/item", c => c.S.Seed.PointMenu.SelectMany(p => p.Items)
            .Select(i => new RewardItem { Id = i.Id, Name = i.Name, ImageUrl = i.ImageUrl, ParentRecipeId = i.ParentRecipeId, ChildRecipeIds = i.ChildRecipeIds }).ToList());
        app.On("GET", "/rewards/menu-item-points", c => c.S.Seed.PointMenu);
        app.On("GET", "/locations/{locationId}/menu/rewards", c => { c.S.Site(c.Id("locationId")); return c.S.Seed.PointMenu; });
        app.On("POST", "/me/menu-item-points/redeem", c =>
        {
            var id = c.Body<RedeemMenuItemRequest>().ItemId;
            var item = c.S.Seed.PointMenu.SelectMany(p => p.Items).FirstOrDefault(i => i.Id == id) ?? throw ApiError.NotFound(ErrorCode.FailedToRetrieveRewards);
            if (c.User.Points < item.Points) throw ApiError.Bad(ErrorCode.InsufficientPointsToRedeem);
            c.User.AddPoints(-item.Points, $"Redeemed {item.Name}");
            c.User.Rewards.Add((new RewardPointMenuItem { UniqueId = Guid.NewGuid().ToString(), EffectiveDateUtc = DateTime.UtcNow, ExpirationDateUtc = DateTime.UtcNow.AddDays(30) }, item));
            return null;
        }, auth: true);
        app.On("POST", "/me/menu-item-points/refund", c =>
        {
            var id = c.Body<RewardRefundRequest>().ItemId;
            var reward = c.User.Rewards.FirstOrDefault(r => r.Item?.Id == id);
            if (reward.Item == null) throw ApiError.NotFound(ErrorCode.FailedToRetrieveRewards);
            c.User.Rewards.Remove(reward);
            c.User.AddPoints(reward.Item.Points, $"Refunded {reward.Item.Name}");
            return new { Rewards = Rewards(c.User), RevisedPointsTotal = c.User.Points };
        }, auth: true);
        app.On("GET", "/rewards/exclusive", c => c.S.Seed.ExclusiveRewards);
        app.On("POST", "/rewards/exclusive/order", c =>
        {
            var r = c.Body<ExclusiveRewardOrderRequest>();
            if (r.OrderItems == null || r.OrderItems.Count == 0) throw ApiError.Bad(ErrorCode.IncorrectRequestParams);
            var items = r.OrderItems.Select(o => (Item: c.S.Seed.ExclusiveRewards.Items.FirstOrDefault(i => i.Id == o.Id) ?? throw ApiError.Bad(ErrorCode.ExclusiveRewardItemNotAvailable), o.Quantity)).ToList();
            if (items.Any(i => i.Item.DeliveryType == ExclusiveRewardDeliveryType.Physical) && (string.IsNullOrWhiteSpace(r.AddressLine1) || string.IsNullOrWhiteSpace(r.ZipCode)))
                throw ApiError.Bad(ErrorCode.IncompleteAddress);
            var points = items.Sum(i => i.Item.Points * Math.Max(1, i.Quantity));
            if (c.User.Points < points) throw ApiError.Bad(ErrorCode.InsufficientPointsToRedeem);
            c.User.AddPoints(-points, string.Join(", ", items.Select(i => i.Item.Name)));
            return new { OrderId = c.S.NextId++, PointsTotal = points };
        }, auth: true);

        app.On("GET", "/me/offers", c =>
        {
            var list = OrderRoutes.Offers(c.S, c.User).ToList();
            if (c.Query("includeRedeemed") == "true")
                list.AddRange(c.S.Seed.Offers.Where(o => c.User.RedeemedOffers.Contains(o.Id)).Select(o => { var copy = JsonConvert.DeserializeObject<Offer>(JsonConvert.SerializeObject(o)); copy.Redeemed = true; return copy; }));
            return list;
        }, auth: true);
        app.On("GET", "/offers/{couponCode}", c => c.S.Seed.Offers.FirstOrDefault(o => string.Equals(o.CouponCode, c.Route("couponCode"), StringComparison.OrdinalIgnoreCase) && o.ValidTo > DateTime.UtcNow)
            ?? throw ApiError.NotFound(ErrorCode.OfferNotFound));
        app.On("GET", "/me/coupons/settings", c => c.S.Seed.PhysicalCouponSettings, auth: true);
        app.On("POST", "/me/coupons", c =>
        {
            var barcode = c.Body<PhysicalCouponRequest>().Barcode?.Trim();
            if (string.IsNullOrEmpty(barcode)) throw ApiError.Bad(ErrorCode.NoBarcodePresent);
            if (!Regex.IsMatch(barcode, c.S.Seed.PhysicalCouponSettings.BarcodeValidationRegularExpression) || !c.S.Seed.PaperCoupons.TryGetValue(barcode, out var offerId))
                throw ApiError.NotFound(ErrorCode.BarcodeNotFound);
            if (c.User.RedeemedOffers.Contains(offerId) || !c.User.OfferIds.Add(offerId)) throw ApiError.Bad(ErrorCode.OfferAlreadyRedeemed);
            return null;
        }, auth: true);

        app.On("GET", "/me/favorites/meals", c => c.User.Favorites.Select(f => Http.With(new MealInfo
        {
            Id = f.Id, MealId = f.Id, Name = f.FavoriteName, IsFavorite = true, ItemCount = f.Recipes.Sum(r => Math.Max(1, r.Quantity)),
            LocationName = f.Location?.NickName, LocationTimeZone = f.Location?.TimeZone, PickupType = f.PickupType
        }, new { f.LocationId, f.ConcurrencyStamp })).ToList(), auth: true);
        app.On("POST", "/me/favorites/meals", c => Save(c, new UserMealInfo { Id = (c.S.NextId++).ToString() }, c.Body<UserMeal>()), auth: true);
        app.On("PUT", "/me/favorites/meals/sort", c =>
        {
            var ids = c.Body<string[]>().ToList();
            var sorted = c.User.Favorites.OrderBy(f => ids.IndexOf(f.Id) is var i && i < 0 ? int.MaxValue : i).ToList();
            c.User.Favorites.Clear();
            c.User.Favorites.AddRange(sorted);
            return null;
        }, auth: true);
        app.On("PUT", "/me/favorites/meals/{id}", c => Save(c, Favorite(c), c.Body<UserMeal>()), auth: true);
        app.On("PUT", "/me/favorites/meals/{id}/rename", c => { Favorite(c).FavoriteName = Name(c.BodyString()); return null; }, auth: true);
        app.On("DELETE", "/me/favorites/meals/{id}", c => { c.User.Favorites.Remove(Favorite(c)); return null; }, auth: true);
        app.On("GET", "/me/meals/favorites/{id}", c =>
        {
            var f = Favorite(c);
            var stamp = c.Query("concurrencyStamp");
            return stamp != null && stamp != f.ConcurrencyStamp ? Http.With(f, new { IsChanged = true }) : f;
        }, auth: true);
        app.On("PUT", "/me/orders/{id}/favorite", c =>
        {
            var order = c.S.Orders.GetValueOrDefault(c.Id());
            if (order?.Owner != c.User) throw ApiError.NotFound(ErrorCode.OrderDoesNotExist);
            var meal = JsonConvert.DeserializeObject<UserMeal>(JsonConvert.SerializeObject(order.Info));
            meal.FavoriteName = c.BodyString();
            Save(c, new UserMealInfo { Id = order.MealId }, meal);
            return null;
        }, auth: true);
        app.On("GET", "/meals/favorites/shared/{guid}", c => c.S.Accounts.Values.SelectMany(a => a.Favorites).FirstOrDefault(f => f.Id == c.Route("guid"))
            ?? throw ApiError.NotFound(ErrorCode.SharedFavoriteNotExist));

        app.On("GET", "/me/favorites/locations", c => c.User.FavoriteLocations.Select(id => c.S.View(c.S.Site(id), c.QueryDouble("originLat"), c.QueryDouble("originLng"), c.User)).ToList(), auth: true);
        app.On("PUT", "/me/favorites/locations/{locationId}", c => { c.User.FavoriteLocations.Add(c.S.Site(c.Id("locationId")).Location.Id); return null; }, auth: true);
        app.On("DELETE", "/me/favorites/locations/{locationId}", c => { c.User.FavoriteLocations.Remove((int)c.Id("locationId")); return null; }, auth: true);
    }

    private static List<object> Rewards(Account user) => user.Rewards.Where(r => r.Reward.ExpirationDateUtc > DateTime.UtcNow)
        .Select(r => (object)Http.With(r.Reward, new { r.Item.Id, r.Item.Name, r.Item.Points, r.Item.ParentRecipeId, r.Item.ChildRecipeIds, r.Item.CategoryId })).ToList();

    private static UserMealInfo Favorite(Call c) => c.User.Favorites.FirstOrDefault(f => f.Id == c.Route("id")) ?? throw ApiError.NotFound(ErrorCode.FavoriteDoesNotExist);

    private static string Name(string name) => string.IsNullOrWhiteSpace(name) || name.Length > 40 ? throw ApiError.Bad(ErrorCode.IncorrectRequestParams, "A favorite needs a name of up to 40 letters.") : name.Trim();

    /// <summary>Checks the meal against the menu and keeps it as the user's favorite with a new concurrency stamp.</summary>
    private static UserMealInfo Save(Call c, UserMealInfo fav, UserMeal meal)
    {
        if (meal?.Recipes == null || meal.Recipes.Count == 0) throw ApiError.Bad(ErrorCode.MissingOrderRecipe);
        foreach (var r in meal.Recipes) MenuRoutes.Find(c.S, r.RecipeId);
        var site = c.S.Site(meal.LocationId);
        if (!c.User.Favorites.Contains(fav))
        {
            if (c.User.Favorites.Count >= 20) throw ApiError.Bad(ErrorCode.FavoriteMealMaxLimitReached);
            c.User.Favorites.Add(fav);
        }
        fav.FavoriteName = Name(meal.FavoriteName ?? fav.FavoriteName);
        fav.IsFavorite = true;
        fav.LocationId = site.Location.Id;
        fav.PickupType = meal.PickupType;
        fav.Recipes = meal.Recipes;
        fav.MealHash = meal.MealHash;
        fav.ConcurrencyStamp = Guid.NewGuid().ToString("N");
        fav.Location = c.S.View(site, user: c.User);
        return fav;
    }
}
