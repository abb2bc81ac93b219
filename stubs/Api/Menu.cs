// Stand-in for the app's backend: locations (search, distance, pickup times, check-in options,
// address validation) and the menu by location with its prices (ILocationsApi, IMenuApi).
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace OBDATEC.Stubs.Api;

public static class MenuRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("GET", "/locations", c =>
        {
            var q = c.Query("q");
            var origin = (c.QueryDouble("originLat"), c.QueryDouble("originLng"));
            var center = Geocode(c.S, q) ?? (origin.Item1.HasValue && origin.Item2.HasValue && string.IsNullOrWhiteSpace(q) ? new GeoCoordinate { Latitude = origin.Item1.Value, Longitude = origin.Item2.Value } : null);
            return Near(c, center, origin.Item1 ?? center?.Latitude, origin.Item2 ?? center?.Longitude);
        });
        app.On("GET", "/locations/reverse_geocode", c =>
        {
            var center = new GeoCoordinate { Latitude = c.QueryDouble("lat") ?? throw ApiError.Bad(ErrorCode.IncorrectRequestParams), Longitude = c.QueryDouble("lng") ?? throw ApiError.Bad(ErrorCode.IncorrectRequestParams) };
            return Near(c, center, c.QueryDouble("originLat") ?? center.Latitude, c.QueryDouble("originLng") ?? center.Longitude);
        });
        app.On("GET", "/locations/nearest", c =>
        {
            double lat = c.QueryDouble("lat") ?? 0, lng = c.QueryDouble("lng") ?? 0;
            var site = c.S.Seed.Locations.OrderBy(s => Store.Miles(lat, lng, s.Location.Latitude, s.Location.Longitude)).First();
            return c.S.View(site, lat, lng, c.User);
        });
        app.On("GET", "/locations/amenities", c => c.S.Seed.Amenities);
        app.On("GET", "/client/geo-coordinates", c => c.S.Seed.ClientArea);
        app.On("POST", "/locations/distance_matrix", c =>
        {
            var r = JObject.Parse(c.BodyText ?? "{}");
            double V(string k) => (double?)r.SelectToken(k) ?? throw ApiError.Bad(ErrorCode.DistanceEmpty);
            var miles = Store.Miles(V("Origin.Latitude"), V("Origin.Longitude"), V("Destination.Latitude"), V("Destination.Longitude"));
            return new DistanceMatrix { DistanceMiles = Math.Round(miles, 2), TravelDuration = TimeSpan.FromMinutes(Math.Round(miles / 30 * 60, 1)) };
        });
        app.On("POST", "/locations/validate-address", c =>
        {
            var a = c.Body<ValidateAddressRequest>().Address ?? throw ApiError.Bad(ErrorCode.IncompleteAddress);
            if (string.IsNullOrWhiteSpace(a.Line1) || string.IsNullOrWhiteSpace(a.City) || string.IsNullOrWhiteSpace(a.State) || string.IsNullOrWhiteSpace(a.ZipCode))
                throw ApiError.Bad(ErrorCode.IncompleteAddress);
            if (!Regex.IsMatch(a.ZipCode.Trim(), @"^\d{5}(-\d{4})?$") || a.State.Trim().Length != 2) throw ApiError.NotFound(ErrorCode.NotFoundAddress);
            var std = JsonConvert.DeserializeObject<Address>(JsonConvert.SerializeObject(a));
            std.Line1 = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(a.Line1.Trim().ToLowerInvariant());
            std.City = CultureInfo.InvariantCulture.TextInfo.ToTitleCase(a.City.Trim().ToLowerInvariant());
            std.State = a.State.Trim().ToUpperInvariant();
            std.ZipCode = a.ZipCode.Trim()[..5];
            return new ValidateAddressResponse { InputAddress = a, StandardizedAddress = std };
        });
        app.On("GET", "/locations/{locationId}/order-pickup-options", c => PickupTimes(c.S, c.S.Site(c.Id("locationId")), ParseDecimal(c.Query("orderTotal")), c.Query("isImmediate") != "false"));
        app.On("GET", "/locations/{locationId}/check-in-options", c => CheckInOptions(c.S, c.S.Site(c.Id("locationId"))));
        app.On("GET", "/meals/checkin_option/{locationId}", c => { c.S.Site(c.Id("locationId")); return c.S.Seed.CheckIn; });

        // Menu by location: every location serves the seed menu at the seed prices.
        app.On("GET", "/locations/{locationId}/menu/categories", c =>
        {
            c.S.Site(c.Id("locationId"));
            return c.S.Seed.Menu.Categories.Select(k => new CategoryInfo { Id = k.Id, Name = k.Name, ShortName = k.Name, Slug = k.Slug }).ToList();
        });
        app.On("GET", "/locations/{locationId}/menu/categories/{categoryId}/recipes", c =>
        {
            c.S.Site(c.Id("locationId"));
            var category = c.S.Seed.Menu.Categories.FirstOrDefault(k => k.Id == c.Id("categoryId")) ?? throw ApiError.NotFound(ErrorCode.NoMenuDataFound);
            return category.Recipes.Select(p => Parent(category, p)).ToList();
        });
        app.On("GET", "/locations/{locationId}/menu/search", c =>
        {
            c.S.Site(c.Id("locationId"));
            return c.S.Seed.Menu.Categories.SelectMany(k => k.Recipes.Select(p => Parent(k, p))).ToList();
        });
        app.On("GET", "/locations/{locationId}/menu/recipes/{parentRecipeId}/child-recipes", c =>
        {
            c.S.Site(c.Id("locationId"));
            var found = c.S.Seed.Menu.Categories.SelectMany(k => k.Recipes.Select(p => (k, p))).FirstOrDefault(x => x.p.Id == c.Id("parentRecipeId"));
            return found.p == null ? throw ApiError.NotFound(ErrorCode.NoMenuDataFound) : Parent(found.k, found.p);
        });
        app.On("GET", "/locations/{locationId}/menu/child-recipes/{childRecipeId}", c =>
        {
            c.S.Site(c.Id("locationId"));
            var item = Find(c.S, (int)c.Id("childRecipeId"));
            if (c.QueryInt("recipeTypeId") is { } type && item.Child.RecipeTypeId != type)
            {
                var sibling = item.Parent.Recipes.FirstOrDefault(r => r.RecipeTypeId == type) ?? throw ApiError.NotFound(ErrorCode.OneOrMoreRecipeIsNotAvailableAtLocation);
                item = (item.Category, item.Parent, sibling);
            }
            return new { Recipe = Child(c.S, item), Ingredients = c.S.Seed.Menu.Ingredients };
        });
        app.On("GET", "/locations/{locationId}/menu/child-recipes", c =>
        {
            c.S.Site(c.Id("locationId"));
            return new { Recipes = c.QueryIds("ids").Select(id => Child(c.S, Find(c.S, id))).ToList(), Ingredients = c.S.Seed.Menu.Ingredients };
        });
        app.On("GET", "/locations/{locationId}/menu/prices", c =>
        {
            c.S.Site(c.Id("locationId"));
            var prices = AllChildren(c.S).Select(x => Http.With(new LocationEntityPrice { EffectiveUtc = new DateTime(2020, 1, 1) }, new { EntityId = x.Child.Id, EntityType = "Recipe", Price = x.Child.Price }))
                .Concat(Modifiers(c.S).Select(x => Http.With(new LocationEntityPrice { EffectiveUtc = new DateTime(2020, 1, 1) }, new { EntityId = x.Modifier.Id, EntityType = "Modifier", Price = x.Modifier.Price ?? 0 })));
            return new { ConcurrencyStamp = "1", Prices = prices.ToList(), Availabilities = new List<LocationEntityAvailability>() };
        });
        app.On("GET", "/menu/ordermenu", c => new OrderMenu
        {
            ConcurrencyStamp = "1",
            Categories = c.S.Seed.Menu.Categories.Select(k => new OrderRecipeCategory
            {
                Id = k.Id,
                Recipes = k.Recipes.Select(p => new OrderParentRecipe { Id = p.Id, Recipes = p.Recipes.Select(r => new OrderRecipe { Id = r.Id, IsDefaultChild = r.IsDefaultChild }).ToList() }).ToList()
            }).ToList()
        });
        app.On("GET", "/menu/recipes", c => c.QueryIds("recipeIds").Select(id => Find(c.S, id)).Select(x => Http.With(new OrderRecipeBasicInfo { RecipeId = x.Child.Id, Name = x.Child.Name }, new { x.Child.Price })).ToList());
        app.On("GET", "/menu/modifiers", c =>
        {
            var mods = Modifiers(c.S).ToList();
            if (c.Query("modifierIds") != null)
                return c.QueryIds("modifierIds").Select(id => mods.FirstOrDefault(m => m.Modifier.Id == id).Modifier ?? throw ApiError.NotFound(ErrorCode.OneOrMoreModifierIsNotAvailableAtLocation))
                    .Select(m => Http.With(new OrderModifierBasicInfo(), new { m.Id, m.Name, Price = m.Price ?? 0 })).ToList();
            return new ModifierResponse
            {
                Modifiers = c.QueryIds("ids").Select(id => mods.Where(m => m.Modifier.Id == id).ToList()).Where(l => l.Count > 0).Select(l => new ModifierDetails
                {
                    Id = l[0].Modifier.Id, Name = l[0].Modifier.Name, IsPublished = true,
                    ModifierGroups = l.Select(m => new ModifierGroupDetails { Id = m.ModifierGroup.Id, Name = m.ModifierGroup.Name, IsPublished = true }).ToList()
                }).ToList()
            };
        });
        app.On("GET", "/menu/customization-groups", c => new
        {
            CustomizationGroups = c.S.Seed.Menu.CustomizationGroups.Where(g => c.QueryIds("ids").Contains(g.Id))
                .Select(g => Http.With(new CustomizationGroupDetails { Name = g.Name, IsPublished = true }, new { g.Id, ModifierGroupIds = g.ModifierGroups.Select(m => m.Id) })).ToList()
        });
        app.On("GET", "/menu/modifier-groups", c => new ModifierGroupResponse
        {
            ModifierGroups = c.S.Seed.Menu.CustomizationGroups.SelectMany(g => g.ModifierGroups).Where(m => c.QueryIds("ids").Contains(m.Id))
                .Select(m => new ModifierGroupDetails { Id = m.Id, Name = m.Name, IsPublished = true }).ToList()
        });
        app.On("GET", "/menu/special-instructions", c => new
        {
            SpecialInstructions = c.S.Seed.Menu.SpecialInstructions.Where(i => c.QueryIds("ids").Contains(i.Id)).Select(i => Http.With(new SpecialInstructionDetails
            {
                Name = i.Name, IsPublished = i.IsEnabled,
                Modifiers = Modifiers(c.S).Where(m => m.Modifier.SpecialInstructions?.Any(s => s.Id == i.Id) == true).Select(m => new ModifierDetails { Id = m.Modifier.Id, Name = m.Modifier.Name, IsPublished = true }).ToList()
            }, new { i.Id })).ToList()
        });
    }

    public static IEnumerable<(CategorySeed Category, ParentSeed Parent, ChildSeed Child)> AllChildren(Store s) =>
        s.Seed.Menu.Categories.SelectMany(k => k.Recipes.SelectMany(p => p.Recipes.Select(r => (k, p, r))));

    public static (CategorySeed Category, ParentSeed Parent, ChildSeed Child) Find(Store s, int childId)
    {
        var found = AllChildren(s).FirstOrDefault(x => x.Child.Id == childId);
        return found.Child == null ? throw ApiError.Bad(ErrorCode.OneOrMoreRecipeIsNotAvailableAtLocation) : found;
    }

    public static IEnumerable<(ExpandedCustomizationGroup Group, ExpandedModifierGroup ModifierGroup, ExpanderOrderModifier Modifier)> Modifiers(Store s) =>
        s.Seed.Menu.CustomizationGroups.SelectMany(g => g.ModifierGroups.SelectMany(m => m.Modifiers.Select(x => (g, m, x))));

    private static JObject Parent(CategorySeed category, ParentSeed p) =>
        Http.With(new ParentRecipeInfo { Id = p.Id, Name = p.Name, UseMealBuilder = p.UseMealBuilder, Recipes = p.Recipes.Select(r => new OrderRecipe { Id = r.Id, IsDefaultChild = r.IsDefaultChild }).ToList() },
            new { CategoryId = category.Id, Price = (p.Recipes.FirstOrDefault(r => r.IsDefaultChild) ?? p.Recipes[0]).Price });

    private static JObject Child(Store s, (CategorySeed Category, ParentSeed Parent, ChildSeed Child) x)
    {
        var info = new ExpandedOrderRecipeInfo
        {
            Id = x.Child.Id, Name = x.Child.Name, RecipeTypeId = x.Child.RecipeTypeId, ParentRecipeId = x.Parent.Id, CategoryId = x.Category.Id,
            CategoryName = x.Category.Name, CategorySlugName = x.Category.Slug, IsDefaultChild = x.Child.IsDefaultChild, Availability = new Availability { Effective = new DateTime(2020, 1, 1) },
            UseMealBuilder = x.Parent.UseMealBuilder, MealBuilderGroups = x.Child.MealBuilderGroups,
            CustomizationGroups = s.Seed.Menu.CustomizationGroups.Where(g => x.Child.CustomizationGroupIds.Contains(g.Id)).ToList(), GroupIncompatibilities = new(), Ingredients = x.Child.Ingredients ?? []
        };
        info.RecipeBasicInfo = new OrderRecipeBasicInfo { RecipeId = x.Child.Id, Name = x.Child.Name, ParentRecipeName = x.Parent.Name, Price = x.Child.Price };
        return Http.With(info, new { x.Child.Price, x.Child.Calories });
    }

    /// <summary>A place the search text names: a location's unit number, zip, city or name, else a known address.</summary>
    private static GeoCoordinate? Geocode(Store s, string q)
    {
        if (string.IsNullOrWhiteSpace(q)) return null;
        q = q.Trim();
        var site = s.Seed.Locations.FirstOrDefault(x => x.Location.Unit.ToString() == q || x.Location.Zip == q || q.Contains(x.Location.City, StringComparison.OrdinalIgnoreCase)
            || x.Location.NickName.Contains(q, StringComparison.OrdinalIgnoreCase) || x.Location.LocationName.Contains(q, StringComparison.OrdinalIgnoreCase));
        if (site != null) return new GeoCoordinate { Latitude = site.Location.Latitude, Longitude = site.Location.Longitude };
        var place = s.Seed.RadarAddresses.FirstOrDefault(a => a.PostalCode == q || a.FormattedAddress.Contains(q, StringComparison.OrdinalIgnoreCase));
        return place == null ? null : new GeoCoordinate { Latitude = place.Latitude, Longitude = place.Longitude };
    }

    /// <summary>The locations within radius miles of the center, nearest first, open ones unless closed ones are asked for.</summary>
    private static LocationListResponse Near(Call c, GeoCoordinate? center, double? lat, double? lng)
    {
        if (center == null) return new LocationListResponse { Locations = new List<Location>() };
        var radius = c.QueryDouble("radius") ?? 25;
        var amenities = (c.Query("amenities") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        var list = c.S.Seed.Locations
            .Where(s => Store.Miles(center.Value.Latitude, center.Value.Longitude, s.Location.Latitude, s.Location.Longitude) <= radius)
            .Where(s => amenities.All(a => s.Location.Capabilities.Contains(a, StringComparer.OrdinalIgnoreCase)))
            .Where(s => c.Query("showClosedUnit") == "true" || s.IsOpenAt(DateTime.UtcNow))
            .OrderBy(s => Store.Miles(center.Value.Latitude, center.Value.Longitude, s.Location.Latitude, s.Location.Longitude))
            .Take(c.QueryInt("count") ?? int.MaxValue)
            .Select(s => c.S.View(s, lat, lng, c.User)).ToList();
        return new LocationListResponse { Locations = list };
    }

    public static CheckInOptions CheckInOptions(Store s, Site site) => new()
    {
        CheckInVehicleTypes = s.Seed.CheckIn.CheckInVehicleTypes,
        CheckInVehicleColors = s.Seed.CheckIn.CheckInVehicleColors,
        AllowChangeCheckIn = true,
        ParkingSpaces = site.Parking, MaxParkingCapacity = site.Parking.Count,
        Tables = site.Tables, MaxTableCapacity = site.Tables.Count
    };

    private static decimal? ParseDecimal(string v) => decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : null;

    /// <summary>
    /// Pickup windows from now to closing (at most 12 hours ahead), ScheduleInterval minutes long;
    /// the first is ASAP after the prep time, longer for a large order.
    /// </summary>
    public static List<PickupTimeRange> PickupTimes(Store s, Site site, decimal? orderTotal, bool immediate)
    {
        var interval = TimeSpan.FromMinutes(Math.Max(5, s.Seed.OrderConfig.ScheduleInterval));
        var large = s.Seed.OrderConfig.LargeOrders?.FirstOrDefault(l => orderTotal >= l.MinAmount && (!l.MaxAmount.HasValue || orderTotal <= l.MaxAmount));
        var prep = TimeSpan.FromMinutes(large?.PrepTimeInMinutes ?? site.PrepMinutes);
        var now = DateTime.UtcNow;
        var list = new List<PickupTimeRange>();
        PickupTimeRange Range(DateTime startUtc, bool asap)
        {
            var local = site.LocalTime(startUtc);
            return new PickupTimeRange
            {
                StartTime = local, StartTimeUtc = startUtc, EndTimeUtc = startUtc + interval, IsImmediate = asap, IsSelectable = true,
                DisplayTimeRange = asap ? "ASAP" : $"{local:h:mm tt} - {local + interval:h:mm tt}", Prefix = asap ? "Ready in" : null,
                Suffix = asap ? $"{prep.TotalMinutes:0} min" : null, AvailablePickupTypes = site.PickupTypes
            };
        }
        if (immediate && site.IsOpenAt(now + prep)) list.Add(Range(now + prep, true));
        var first = new DateTime((now + prep).Ticks / interval.Ticks * interval.Ticks + interval.Ticks, DateTimeKind.Utc);
        for (var t = first; t < now.AddHours(12); t += interval)
            if (site.IsOpenAt(t)) list.Add(Range(t, false));
        return list;
    }
}
