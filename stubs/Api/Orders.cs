// Stand-in for the app's backend: orders (IOrderApi) - validate, submit with totals from the menu's
// prices, status that moves on and is pushed on the hub, check-in, pickup time/type, cancel,
// receipt, recent orders, delivery quotes, guest orders and visit claims.
using Newtonsoft.Json.Linq;

namespace OBDATEC.Stubs.Api;

public static class OrderRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("POST", "/meals/orders/validate", c =>
        {
            var r = c.Body<ValidateOrderRequest>();
            var (site, total, lines, _, _) = Price(c.S, c.User, r.Meal, JObject.Parse(c.BodyText)["DeliveryInfo"]?.ToObject<DeliveryInfo>(), r.PickupDateTimeUtc, r.TriggerType, validating: true);
            return new { IsValid = true, total.SubTotal, total.Tax, total.Total, LineItems = total.LineItems, ItemCount = lines.Sum(l => l.Recipe.Quantity), LocationId = site.Location.Id };
        });
        // The app submits every order here, a guest's (no bearer token) too.
        app.On("POST", "/meals/orders/submit", c => Info(Submit(c, c.User)));
        app.On("POST", "/me/meals/orders/submit", c => Submit(c, c.User).Info.OrderNumber, auth: true);
        app.On("POST", "/me/meals/orders/submit_validation", c =>
        {
            var r = c.Body<ValidateOrderRequest>();
            Price(c.S, c.User, r.Meal, JObject.Parse(c.BodyText)["DeliveryInfo"]?.ToObject<DeliveryInfo>(), r.PickupDateTimeUtc, r.TriggerType);
            return null;
        }, auth: true);
        app.On("POST", "/meals/orders/guestusercheckout", c =>
        {
            var info = Submit(c, null).Info;
            return new GuestCustomerOrderInfo { OrderNumber = info.OrderNumber, GuestOrderGuid = info.GuestOrderGuid };
        });

        app.On("GET", "/me/meals/order/{id}", c => Info(Mine(c)), auth: true);
        app.On("GET", "/me/meals/orders/{id}/status", c => Mine(c).Info.Status, auth: true);
        app.On("DELETE", "/me/meals/orders/{id}", c => Cancel(c.S, Mine(c)), auth: true);
        app.On("PUT", "/me/meals/orders/{id}/pickup-time", c => ChangeTime(c, Mine(c)), auth: true);
        app.On("PUT", "/me/meals/orders/{id}/pickup-type", c => ChangeType(c, Mine(c)), auth: true);
        app.On("GET", "/me/meals/orders/{id}/receipt", c => Receipt(c.S, Mine(c)), auth: true);
        app.On("POST", "/me/meals/orders/{id}/check-in", c => CheckIn(c, Mine(c)), auth: true);
        app.On("GET", "/me/meals/orders/{id}/check-in-options", c => MenuRoutes.CheckInOptions(c.S, Mine(c).Site), auth: true);
        app.On("GET", "/me/meals/orders/{orderid}/offers", c =>
        {
            var order = c.S.Orders.GetValueOrDefault(c.Id("orderid"));
            if (order?.Owner != c.User) throw ApiError.NotFound(ErrorCode.OrderDoesNotExist);
            return order.Info.Recipes.Where(r => r.OfferId.HasValue).Select(r => c.S.Seed.Offers.First(o => o.Id == r.OfferId)).ToList();
        }, auth: true);
        app.On("GET", "/me/meals/orders/recent/{count?}", c => Meals(c, _ => true), auth: true);
        app.On("GET", "/me/meals/orders/recent-info/{count}", c => Meals(c, _ => true), auth: true);
        app.On("GET", "/me/meals/orders/pending", c => Meals(c, o => Pending(o.Info.Status)), auth: true);
        app.On("GET", "/me/meals/orders/completed", c => Meals(c, o => o.Info.Status is OrderStatus.PickedUp or OrderStatus.Complete), auth: true);
        app.On("GET", "/me/meals/orders/recent-available", c =>
        {
            var order = c.S.Orders.Values.Where(o => o.Owner == c.User && Pending(o.Info.Status)).MaxBy(o => o.Info.OrderNumber);
            return order == null ? null : Info(order);
        }, auth: true);
        app.On("PUT", "/me/orders/ready_to_pick", c => ReadyToPick(c.S, c.Body<List<long>>().Select(id => c.S.Orders.GetValueOrDefault(id)).Where(o => o?.Owner == c.User)), auth: true);
        app.On("POST", "/me/order/feedback", c => { c.S.Feedbacks.Add(new FeedbackRequest { AccountEmail = c.User.User.Email, Comments = c.BodyText }); return null; }, auth: true);

        app.On("GET", "/meals/orders/{id}/guestuser/{orderGuid}", c => Info(Guest(c)));
        app.On("DELETE", "/meals/orders/{id}/guestuser/{orderGuid}", c => Cancel(c.S, Guest(c)));
        app.On("GET", "/meals/orders/{id}/guestuser/{orderGuid}/receipt", c => Receipt(c.S, Guest(c)));
        app.On("GET", "/meals/orders/{id}/guestuser/{orderGuid}/status", c => Guest(c).Info.Status);
        app.On("PUT", "/meals/orders/{id}/{orderGuid}/pickup-time", c => ChangeTime(c, Guest(c)));
        app.On("PUT", "/meals/orders/{id}/{orderGuid}/pickup-type", c => ChangeType(c, Guest(c)));
        app.On("POST", "/meals/orders/{id}/guestuser/{orderGuid}/check-in", c => CheckIn(c, Guest(c)));
        app.On("GET", "/meals/orders/{id}/guestuser/{orderGuid}/check-in-options", c => MenuRoutes.CheckInOptions(c.S, Guest(c).Site));
        app.On("PUT", "/orders/update_guest_ready_to_pick", c =>
            ReadyToPick(c.S, c.Body<List<OrderIdentifier>>().Select(i => c.S.Orders.GetValueOrDefault(i.OrderId)).Where(o => o != null && o.Info.GuestOrderGuid != null)));

        app.On("POST", "/orders/delivery/request-quote", c =>
        {
            var r = c.Body<DeliveryQuoteRequest>();
            // With no pickup location named, the first delivering site whose zips hold the drop-off delivers.
            var site = r.PickupLocationId is int id ? c.S.Site(id) : c.S.Seed.Locations.FirstOrDefault(s => s.PickupTypes.Contains(PickupType.Delivery) && s.DeliveryZips.Contains(r.DropoffAddress?.ZipCode?.Trim())) ?? throw ApiError.Bad(ErrorCode.DeliveryNotAvailable);
            if (!site.PickupTypes.Contains(PickupType.Delivery)) throw ApiError.Bad(ErrorCode.InvalidDeliveryPickupLocation);
            if (r.DropoffAddress == null || string.IsNullOrWhiteSpace(r.DropoffAddress.Line1) || string.IsNullOrWhiteSpace(r.DropoffAddress.ZipCode)) throw ApiError.Bad(ErrorCode.IncompleteAddress);
            if (!site.DeliveryZips.Contains(r.DropoffAddress.ZipCode.Trim()) || r.OrderSubtotal > c.S.Seed.Delivery.MaxDeliveryAmount) throw ApiError.Bad(ErrorCode.DeliveryNotAvailable);
            var pickup = r.DeliveryTimeUtc ?? DateTime.UtcNow.AddMinutes(site.PrepMinutes);
            if (pickup < DateTime.UtcNow.AddMinutes(-2)) throw ApiError.Bad(ErrorCode.DeliveryTimeTooSoonOrHasPassed);
            if (pickup > DateTime.UtcNow.AddDays(7)) throw ApiError.Bad(ErrorCode.DeliveryTimeTooFarInFuture);
            var quote = new DeliveryQuoteResponse
            {
                QuoteId = Guid.NewGuid().ToString("N"), IsAvailable = true, Location = c.S.View(site), EstimatedPickupTime = pickup,
                EstimatedDropoffTime = pickup.AddMinutes(c.S.Seed.Delivery.MinutesToDropoff), ExpiresAtUtc = DateTime.UtcNow.AddMinutes(10),
                IsTippingAllowed = true, IsTipTaxable = false,
                DeliveryFee = new ServiceFee { Name = "Delivery Fee", Amount = c.S.Seed.Delivery.Fee, IsTaxable = true, PickupTypes = new() { PickupType.Delivery } },
                ServiceFee = new ServiceFee { Name = "Service Fee", Amount = c.S.Seed.Delivery.ServiceFee, IsTaxable = true, PickupTypes = new() { PickupType.Delivery } }
            };
            c.S.Quotes[quote.QuoteId] = quote;
            return quote;
        });

        app.On("POST", "/me/orders/claim-visit", c =>
        {
            var r = c.Body<VisitClaimRequest>();
            c.S.Site(r.LocationId);
            if (string.IsNullOrWhiteSpace(r.OrderNumber) || !r.OrderNumber.All(char.IsDigit)) throw ApiError.Bad(ErrorCode.InvalidOrderNumber);
            if (r.OrderDate > DateTime.Now.AddDays(1) || r.OrderDate < DateTime.Now.AddDays(-30)) throw ApiError.Bad(ErrorCode.VisitClaimNotAllowedForSpecifiedDate);
            if (long.TryParse(r.OrderNumber, out var n) && c.S.Orders.ContainsKey(n)) throw ApiError.Bad(ErrorCode.ClaimVisitForMobileOrderIsNotAllowed);
            if (c.User.ClaimedVisits.Contains($"{r.LocationId}/{r.OrderNumber}")) throw ApiError.Bad(ErrorCode.VisitClaimIsAlreadyExist);
            if (c.User.VisitClaimedOn == DateTime.Today) throw ApiError.Bad(ErrorCode.VisitClaimedAlreadyForSameDate);
            c.User.ClaimedVisits.Add($"{r.LocationId}/{r.OrderNumber}");
            c.User.VisitClaimedOn = DateTime.Today;
            c.User.AddPoints((int)Math.Floor(r.OrderTotal * c.S.Seed.OrderConfig.OrderTotalToPointsMultiplier), $"Visit {r.OrderNumber}");
            return (long)c.S.NextId++;
        }, auth: true);
    }

    private static bool Pending(OrderStatus s) => s < OrderStatus.PickedUp && s < OrderStatus.Declined;

    private static Order Mine(Call c)
    {
        var order = c.S.Orders.GetValueOrDefault(c.Id());
        return order != null && order.Owner == c.User ? order : throw ApiError.NotFound(ErrorCode.OrderDoesNotExist);
    }

    private static Order Guest(Call c)
    {
        var order = c.S.Orders.GetValueOrDefault(c.Id());
        if (order == null) throw ApiError.NotFound(ErrorCode.OrderDoesNotExist);
        return order.Info.GuestOrderGuid != null && order.Info.GuestOrderGuid == c.Route("orderGuid") ? order : throw ApiError.Bad(ErrorCode.OrderIdentifierDintMatch);
    }

    /// <summary>
    /// Prices a meal at its location from the seed menu: each recipe's price plus its modifiers',
    /// an offer's price filter or a redeemed reward applied, delivery fees and tip, the location's tax.
    /// </summary>
    public static (Site, OrderTotal, List<Line>, List<(RewardPointMenuItem, PointMenuItem)>, List<int>) Price(Store s, Account user, UserMeal meal, DeliveryInfo delivery, DateTime pickupUtc, OrderTriggerType trigger, bool validating = false)
    {
        if (meal?.Recipes == null || meal.Recipes.Count == 0) throw ApiError.Bad(ErrorCode.MissingOrderRecipe);
        var site = s.Site(meal.LocationId);
        if (!site.PickupTypes.Contains(meal.PickupType)) throw ApiError.Bad(ErrorCode.PickupTypeClosedAtPickupTime);
        if (trigger == OrderTriggerType.Immediate || pickupUtc == default) pickupUtc = DateTime.UtcNow.AddMinutes(site.PrepMinutes);
        if (pickupUtc < DateTime.UtcNow.AddMinutes(-2)) throw ApiError.Bad(ErrorCode.PickTimeIsLessthanLocationCurrentTime);
        if (!site.IsOpenAt(pickupUtc)) throw ApiError.Bad(ErrorCode.StoreIsClosedAtPickupTime);

        var lines = new List<Line>();
        var rewards = new List<(RewardPointMenuItem, PointMenuItem)>();
        var offers = new List<int>();
        var allMods = MenuRoutes.Modifiers(s).ToList();
        foreach (var r in meal.Recipes)
        {
            var (category, parent, child) = MenuRoutes.Find(s, r.RecipeId);
            var mods = new List<(string, decimal)>();
            void Add(IEnumerable<MealRecipeCustomization> list)
            {
                foreach (var m in list ?? Enumerable.Empty<MealRecipeCustomization>())
                {
                    var found = allMods.FirstOrDefault(x => x.Modifier.Id == m.ModifierId && child.CustomizationGroupIds.Contains(x.Group.Id));
                    if (found.Modifier == null) throw ApiError.Bad(ErrorCode.ModifierPriceNotFound);
                    mods.Add((found.Modifier.Name, found.Modifier.Price ?? 0));
                    Add(m.ChildCustomizations);
                }
            }
            Add(r.Customizations);
            var basePrice = child.Price;
            if (r.UseReward && r.OfferId.HasValue) throw ApiError.Bad(ErrorCode.MultipleRewardsAndOffersRedemptionNotAllowed);
            if (r.OfferId is { } offerId)
            {
                var offer = Offers(s, user).FirstOrDefault(o => o.Id == offerId) ?? throw ApiError.Bad(ErrorCode.InsufficientOfferToRedeem);
                var filter = offer.GetMatchingPriceFilterForRecipe(category.Id, parent.Id, child.Id);
                if (filter.Type == OfferPriceFilterType.None) throw ApiError.Bad(ErrorCode.InsufficientOfferToRedeem);
                basePrice = filter.FilterPrice(basePrice);
                offers.Add(offerId);
            }
            var quantity = Math.Max(1, r.Quantity);
            var unit = basePrice + mods.Sum(m => m.Item2);
            var price = unit * quantity;
            if (r.UseReward)
            {
                var reward = user?.Rewards.FirstOrDefault(x => x.Item.ChildRecipeIds.Contains(child.Id) && !rewards.Contains(x));
                if (reward?.Item == null) throw ApiError.Bad(ErrorCode.NotSufficientRewardToRedeem);
                rewards.Add(reward.Value);
                price -= basePrice;
            }
            lines.Add(new Line(r, child, unit, price, mods));
        }

        var fees = new List<ServiceFee>();
        // The app validates a delivery without its delivery info; the quote's fees come with the order.
        if (meal.PickupType is PickupType.Delivery or PickupType.DeliverToMe && !(validating && delivery == null))
        {
            var quote = s.Quotes.GetValueOrDefault(delivery?.QuoteId ?? "") ?? throw ApiError.Bad(ErrorCode.OrderQuoteIdInvalid);
            if (quote.ExpiresAtUtc < DateTime.UtcNow) throw ApiError.Bad(ErrorCode.QuoteHasExpired);
            if (quote.Location.Id != site.Location.Id) throw ApiError.Bad(ErrorCode.InvalidDeliveryPickupLocation);
            fees.Add(quote.DeliveryFee);
            fees.Add(quote.ServiceFee);
            if (delivery.TipAmount > 0) fees.Add(ServiceFee.GetTip(delivery.TipAmount, quote.IsTipTaxable));
        }
        var total = new OrderTotal
        {
            SubTotal = lines.Sum(l => l.Price), ServiceFees = fees,
            TaxRate = new OBDATEC.Mobile.CX.Dtos.Pricing.EffectiveTaxRate { EffectiveUtc = new DateTime(2020, 1, 1), TaxRate = site.TaxRate, TaxRoundingType = TaxRoundingType.Currency }
        };
        return (site, total, lines, rewards, offers);
    }

    /// <summary>The offers a user (or a guest) may use now: the seed's, less paper-coupon ones not scanned and ones redeemed.</summary>
    public static IEnumerable<Offer> Offers(Store s, Account user) => s.Seed.Offers.Where(o =>
        o.ValidFrom <= DateTime.UtcNow && o.ValidTo > DateTime.UtcNow &&
        (!s.Seed.PaperCoupons.ContainsValue(o.Id) || user?.OfferIds.Contains(o.Id) == true) && user?.RedeemedOffers.Contains(o.Id) != true);

    private static Order Submit(Call c, Account user)
    {
        var key = c.Header("Idempotency-Key");
        var again = user == null || string.IsNullOrEmpty(key) || key == "key" ? null : c.S.Orders.Values.FirstOrDefault(o => o.Owner == user && o.IdempotencyKey == key);
        if (again != null) return again;

        var body = JObject.Parse(c.BodyText ?? "{}");
        var r = body.ToObject<ValidateOrderRequest>();
        var payment = body["PaymentInfo"]?.ToObject<OrderPaymentInfo>() ?? throw ApiError.Bad(ErrorCode.OrderPaymentFailed);
        var delivery = body["DeliveryInfo"]?.ToObject<DeliveryInfo>();
        var (site, total, lines, rewards, offers) = Price(c.S, user, r.Meal, delivery, r.PickupDateTimeUtc, r.TriggerType);
        if (user == null && (rewards.Count > 0 || offers.Count > 0)) throw ApiError.Bad(ErrorCode.InsufficientOfferToRedeem);
        Pay(c.S, user, payment, total.Total);

        var pickup = r.TriggerType == OrderTriggerType.Immediate || r.PickupDateTimeUtc == default ? DateTime.UtcNow.AddMinutes(site.PrepMinutes) : r.PickupDateTimeUtc;
        var number = c.S.NextOrderNumber++;
        var customer = r.CustomerInfo ?? (user == null ? throw ApiError.Bad(ErrorCode.UserPropertiesRequired) : new CustomerInfo { FirstName = user.User.FirstName, LastName = user.User.LastName, Email = user.User.Email, PhoneNumber = user.User.PhoneNumber });
        var meal = r.Meal;
        var info = new UserOrderInfo
        {
            OrderNumber = number, Id = number.ToString(), FavoriteName = meal.FavoriteName, ConcurrencyStamp = Guid.NewGuid().ToString("N"), MealHash = meal.MealHash,
            LocationId = site.Location.Id, PickupType = meal.PickupType, Recipes = meal.Recipes, Location = c.S.View(site),
            orderTriggerType = r.TriggerType, PickupDateTimeUtc = pickup, Subtotal = total.SubTotal, CustomerInfo = customer,
            GuestOrderGuid = user == null ? Guid.NewGuid().ToString() : null,
            CheckInInfo = new CheckInInfo { IsCheckInRequired = site.Location.IsCurbsideCheckInEnabled && meal.PickupType is PickupType.Curbside or PickupType.DineIn },
            OrderPrepTimeInfo = new OrderPrepTimeInfo { DisplayTextHeader = "Ready around", DisplayText = $"{site.LocalTime(pickup):h:mm tt}" }
        };
        if (delivery != null && meal.PickupType is PickupType.Delivery or PickupType.DeliverToMe)
        {
            var quote = c.S.Quotes[delivery.QuoteId];
            delivery.EstimatedDeliveryTimeUtc = pickup.AddMinutes(c.S.Seed.Delivery.MinutesToDropoff);
            info.DeliveryInfo = delivery;
            c.S.Quotes.Remove(quote.QuoteId);
        }
        var order = new Order
        {
            Info = info, MealId = (c.S.NextId++).ToString(), Owner = user, IdempotencyKey = key, Site = site, Lines = lines, Total = total, Payment = payment, RewardsUsed = rewards,
            OriginPoint = r.OriginPoint.ToString(), NextStepUtc = DateTime.UtcNow
        };
        c.S.Orders[number] = order;
        if (user != null)
        {
            foreach (var used in rewards) user.Rewards.Remove(used);
            foreach (var id in offers) user.RedeemedOffers.Add(id);
            order.PointsEarned = (int)Math.Floor(total.SubTotal * c.S.Seed.OrderConfig.OrderTotalToPointsMultiplier);
            user.AddPoints(order.PointsEarned, $"Order {number}");
            if (user.Tags.All(t => t.Name != "FirstOrder")) user.Tags.Add(new Tag { Name = "FirstOrder", CreatedAtUtc = DateTime.UtcNow });
        }
        c.S.SetStatus(order, OrderStatus.Placed);
        // A scheduled order waits in Placed until its prep time starts.
        order.NextStepUtc = new[] { DateTime.UtcNow + c.S.StatusStep, pickup.AddMinutes(-site.PrepMinutes) }.Max();
        return order;
    }

    /// <summary>Takes the amount: stored value from the backend's own card, anything else through the declining processors.</summary>
    public static void Pay(Store s, Account user, OrderPaymentInfo payment, decimal amount)
    {
        if (payment.PaymentType is PaymentType.GiftCard or PaymentType.OblenoGiftCard)
        {
            var card = s.Cards.GetValueOrDefault(payment.PaymentTokenOrId ?? "") ?? (user == null ? null : s.Cards.GetValueOrDefault(user.CardNumber));
            if (card == null) throw ApiError.Bad(ErrorCode.IncorrectGiftCardNumber);
            if (card.Balance < amount) throw new ApiError(402, (int)ErrorCode.InsufficientBalanceInWallet);
            card.Balance -= amount;
            payment.PaymentTokenOrId = card.Number;
        }
        else if (payment.PaymentType == PaymentType.Invalid) throw ApiError.Bad(ErrorCode.OrderPaymentFailed);
        else s.Charge(payment.PaymentType, amount);
    }

    private static object Info(Order o) => Http.With(o.Info, new { o.Total.Tax, o.Total.Total, o.PointsEarned, ItemCount = o.Lines.Sum(l => l.Recipe.Quantity) });

    private static List<JObject> Meals(Call c, Func<Order, bool> which)
    {
        var count = c.QueryInt("count") ?? (int.TryParse(c.Route("count"), out var n) ? n : int.MaxValue);
        return c.S.Orders.Values.Where(o => o.Owner == c.User && which(o)).OrderByDescending(o => o.Info.OrderNumber).Take(count).Select(o => Http.With(new MealInfo
        {
            Id = o.Info.OrderNumber.ToString(), MealId = o.MealId, Name = string.Join(", ", o.Lines.Select(l => l.Child.Name)),
            IsFavorite = c.User.Favorites.Any(f => f.Id == o.MealId), ItemCount = o.Lines.Sum(l => l.Recipe.Quantity),
            LocationName = o.Site.Location.NickName, LocationTimeZone = o.Site.Location.TimeZone, PickupType = o.Info.PickupType, OrderStatus = o.Info.Status,
            TriggerType = o.Info.orderTriggerType, PickupTimeUtc = o.Info.PickupDateTimeUtc, EstimatedDeliveryTimeUtc = o.Info.DeliveryInfo?.EstimatedDeliveryTimeUtc
        }, new { o.Info.OrderNumber, o.Total.Total, LocationId = o.Site.Location.Id })).ToList();
    }

    private static object Cancel(Store s, Order o)
    {
        if (o.Info.DeliveryInfo != null && o.Info.Status >= OrderStatus.IsReady && o.Info.Status < OrderStatus.Declined) throw ApiError.Bad(ErrorCode.DeliveryInProgressCannotBeCancelled);
        if (o.Info.Status is not (OrderStatus.Placed or OrderStatus.QueuedForPreparation)) throw ApiError.Bad(ErrorCode.OrderCantBeCancelled);
        if (o.Payment.PaymentType is PaymentType.GiftCard or PaymentType.OblenoGiftCard && s.Cards.GetValueOrDefault(o.Payment.PaymentTokenOrId) is { } card)
            card.Balance += o.Total.Total;
        if (o.Owner != null)
        {
            o.Owner.AddPoints(-o.PointsEarned, $"Order {o.Info.OrderNumber} cancelled");
            o.Owner.Rewards.AddRange(o.RewardsUsed);
            foreach (var r in o.Info.Recipes.Where(r => r.OfferId.HasValue)) o.Owner.RedeemedOffers.Remove(r.OfferId.Value);
            o.PointsEarned = 0;
        }
        s.SetStatus(o, OrderStatus.CancelledByUser);
        return null;
    }

    private static object ChangeTime(Call c, Order o)
    {
        var r = c.Body<ChangePickupTimeRequest>();
        if (o.Info.Status is not (OrderStatus.Placed or OrderStatus.QueuedForPreparation)) throw ApiError.Bad(ErrorCode.PickupTimeCannotBeChanged);
        var time = r.IsImmediate ? DateTime.UtcNow.AddMinutes(o.Site.PrepMinutes) : r.PickupTimeUtc;
        if (time < DateTime.UtcNow.AddMinutes(-2)) throw ApiError.Bad(ErrorCode.PickTimeIsLessthanLocationCurrentTime);
        if (!o.Site.IsOpenAt(time)) throw ApiError.Bad(ErrorCode.StoreIsClosedAtPickupTime);
        var pickupType = r.PickupType ?? PickupType.Undefined;
        if (pickupType != PickupType.Undefined && !o.Site.PickupTypes.Contains(pickupType)) throw ApiError.Bad(ErrorCode.PickupTypeClosedAtPickupTime);
        o.Info.PickupDateTimeUtc = time;
        if (pickupType != PickupType.Undefined) o.Info.PickupType = pickupType;
        o.Info.orderTriggerType = r.IsImmediate ? OrderTriggerType.Immediate : OrderTriggerType.Scheduled;
        o.Info.OrderPrepTimeInfo = new OrderPrepTimeInfo { DisplayTextHeader = "Ready around", DisplayText = $"{o.Site.LocalTime(time):h:mm tt}" };
        o.NextStepUtc = new[] { DateTime.UtcNow + c.S.StatusStep, time.AddMinutes(-o.Site.PrepMinutes) }.Max();
        return null;
    }

    private static object ChangeType(Call c, Order o)
    {
        var type = c.Body<ChangePickupTypeRequest>().PickupType;
        if (Pending(o.Info.Status) == false || o.Info.DeliveryInfo != null || type is PickupType.Delivery or PickupType.DeliverToMe) throw ApiError.Bad(ErrorCode.UpdatePickupTimePreConditionFailed);
        if (!o.Site.PickupTypes.Contains(type)) throw ApiError.Bad(ErrorCode.PickupTypeClosedAtPickupTime);
        o.Info.PickupType = type;
        o.Info.CheckInInfo.IsCheckInRequired = o.Site.Location.IsCurbsideCheckInEnabled && type is PickupType.Curbside or PickupType.DineIn;
        return null;
    }

    private static OrderFulfilmentStatus CheckIn(Call c, Order o)
    {
        var r = c.Body<OrderCheckInRequest>();
        if (!Pending(o.Info.Status)) throw ApiError.Bad(ErrorCode.OrderCancelledOrErrored);
        var spots = r.CheckInType == CheckInType.Table ? o.Site.Tables : o.Site.Parking;
        if (!string.IsNullOrEmpty(r.CheckInIndicator) && spots.Count > 0 && !spots.Contains(r.CheckInIndicator)) throw ApiError.Bad(ErrorCode.IncorrectRequestParams, "No such space.");
        var color = c.S.Seed.CheckIn.CheckInVehicleColors.FirstOrDefault(v => v.Id == r.CheckInVehicleDetails?.VehicleColorId)?.VehicleColor;
        var kind = c.S.Seed.CheckIn.CheckInVehicleTypes.FirstOrDefault(v => v.Id == r.CheckInVehicleDetails?.VehicleTypeId)?.VehicleType;
        o.Info.CheckInInfo.CheckInIndicator = r.CheckInIndicator;
        o.Info.CheckInInfo.CheckedInTimeUtc = DateTime.UtcNow;
        o.Info.CheckInInfo.CheckInExpirationTimeUtc = DateTime.UtcNow.AddMinutes(30);
        // Checked in: the kitchen starts now if it had not.
        if (o.Info.Status < OrderStatus.StartedPreparing) c.S.SetStatus(o, OrderStatus.StartedPreparing);
        return new OrderFulfilmentStatus { OrderId = o.Info.OrderNumber, Success = true, Vehicle = string.Join(" ", new[] { color, kind }.Where(x => x != null)), CheckInExpirationTimeUtc = o.Info.CheckInInfo.CheckInExpirationTimeUtc };
    }

    private static List<OrderFulfilmentStatus> ReadyToPick(Store s, IEnumerable<Order> orders) => orders.Select(o =>
    {
        // The customer is there for a ready order: it is handed over.
        var ok = o.Info.Status == OrderStatus.IsReady;
        if (ok) s.SetStatus(o, OrderStatus.PickedUp);
        return new OrderFulfilmentStatus { OrderId = o.Info.OrderNumber, Success = ok };
    }).ToList();

    private static object Receipt(Store s, Order o) => new OrderReceipt
    {
        OrderNumber = o.Info.OrderNumber, MealId = o.MealId, IsFavorite = o.Owner?.Favorites.Any(f => f.Id == o.MealId) == true,
        OriginPoint = o.OriginPoint, PickupTime = o.Site.LocalTime(o.Info.PickupDateTimeUtc), PickupType = o.Info.PickupType, PickupLocation = s.View(o.Site),
        CustomerInfo = o.Info.CustomerInfo, Total = o.Total.Total,
        Recipes = o.Lines.Select(l => new MealRecipePrice
        {
            Name = l.Child.Name, CustomName = l.Recipe.CustomName, Price = l.Price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), ReceiptItemType = ReceiptItemType.Item,
            Customizations = l.Modifiers.Select(m => new MealCustomizationPrice { Name = m.Name, Price = m.Price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) }).ToList()
        }).ToList(),
        OrderTotalLineItems = o.Total.LineItems.Select(i => new OrderTotalLineItem { Description = i.Description, Amount = i.Amount, ItemType = i.ItemType }).ToList()
    };
}
