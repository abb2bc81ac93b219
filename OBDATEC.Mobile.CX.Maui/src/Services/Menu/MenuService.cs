/*
 * Fetches menu data from the menu API and keeps copies in the device LocalCache and in in-memory
 * caches, so callers can fall back to stored data when the network or API call fails. The order
 * menu and each location's prices follow one pattern. A stored concurrency stamp is sent with the
 * request, and the response's stamp and body are written back. When neither remote nor stored data
 * comes back, the stamp is dropped and an unconditional fetch is made. GetPreloadedOrderMenuAsync
 * combines the menu, location prices and reward items through ten-minute memory caches built in
 * the constructor. Category and recipe lookups store each result under a location-specific key and
 * a general key, and read them back in that order.
 */
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.Services.Rewards;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Services.Menu;

public class MenuService : BaseService, IMenuService
{
    /// <summary>
    /// The recipe categories stored here are a copy of the order menu's Categories, written
    /// whenever a full order menu is fetched, so they can be read without loading the whole menu.
    /// </summary>
    const string OrderRecipeCategoriesLocalCacheKey = "OrderRecipeCategories";
    const string OrderMenuLocalCacheKey = "GlobalOrderMenu";
    /// <summary>
    /// Holds the concurrency stamp of the last stored order menu; GetOrderMenuRemoteAsync sends it
    /// with the request when it is present.
    /// </summary>
    const string OrderMenuMetadataLocalCacheKey = "GlobalOrderMenuMetadata";
    /// <summary>
    /// Holds one dictionary keyed by location id; each entry records that location's price stamp
    /// and the LocalCache key its prices were saved under.
    /// </summary>
    const string OrderMenuPricesMetadataLocalCacheKey = "OrderMenuPricesMetadata";
    /// <summary>
    /// One ten-minute span is shared by the three memory caches built in the constructor, the
    /// static child-recipe caches and the freshness check in CheckShouldReloadMenu.
    /// </summary>
    const int PRE_LOADED_MENU_TTL_MINUTES = 10;
    const string PRE_LOADED_MENU_INFO_LocalCache_KEY = "preLoadedMenuLocalCacheInfo";
    
    const string RecipesByIdKey = "RecipesByIdKey";

    readonly IMenuApi menuApi;
    readonly IRewardsService rewardsService;

    
    /// <summary>
    /// Built with GetOrderMenuAsync as its loader, so a request to this cache runs the full
    /// remote-then-local order menu logic.
    /// </summary>
    MemoryCacheService<OrderMenu> orderMenuCache;
    MemoryCacheService<List<RewardItem>> rewardItemCache;
    /// <summary>
    /// Caches price data per location id with MaxEntries 2, so prices for only a couple of
    /// locations are held in memory at a time.
    /// </summary>
    AsyncDictionaryCache<int, LocationEntityPrices> orderMenuPriceCache;

    /// <summary>
    /// Set by GetPreloadedOrderMenuAsync; it stays null until that method has run, and
    /// RewardRecipeCount reports 0 in that case.
    /// </summary>
    public List<RewardItem> RewardRecipes { get; private set; }
    public int RewardRecipeCount => RewardRecipes?.Count ?? 0;


    public MenuService(IMenuApi menuApi, IRewardsService rewardsService)
    {
        this.menuApi = menuApi ?? throw new ArgumentNullException(nameof(menuApi));
        this.rewardsService = rewardsService ?? throw new ArgumentNullException(nameof(rewardsService));

        var ttl = TimeSpan.FromMinutes(PRE_LOADED_MENU_TTL_MINUTES);
        orderMenuCache = new MemoryCacheService<OrderMenu>(() => GetOrderMenuAsync(), ttl);
        rewardItemCache = new MemoryCacheService<List<RewardItem>>(() => rewardsService.GetRewardItemsAsync(), ttl);
        // ExtendExpirationOnUse is false here, so each location's prices keep the ten-minute
        // lifetime they got when they were added, however often they are read.
        orderMenuPriceCache = new AsyncDictionaryCache<int, LocationEntityPrices>(new AsyncDictionaryCacheSettings() { ExpiredItemRemovalEnabled = true, ExtendExpirationOnUse = false, TimeToLive = ttl, MaxEntries = 2 });
    }

    #region File Based Caching

        /// <summary>
        /// A stored version of 0 means no menu has been cached, because the version lookup falls
        /// back to 0. When online, the stored version is sent to the API. When offline with a
        /// cache, the stored menu is used. When offline with no cache, an exception is thrown on
        /// purpose so the catch block handles it. In the catch, a cached version leads to the
        /// stored menu. With no cached version, connectivity and the exception go to the base
        /// class, and the empty menu built above is returned if neither of them throws.
        /// </summary>
        public async Task<Dtos.Menu> GetMenuAsync()
        {
            Dtos.Menu menu = new()
            {
                Categories = new List<RecipeCategory>(),
                Ingredients = new List<Ingredient>(),
                ModifierGroups = new List<ModifierGroup>()
            };

            var isConnected = await Connectivity.IsConnectedAsync().ConfigureAwait(false);
            // The version stays 0 if the version lookup itself throws, so that failure is handled
            // the same way as an empty cache.
            var LocalCachedVersion = 0;
            try
            {
                LocalCachedVersion = await GetLocalCachedMenuVersionAsync().ConfigureAwait(false);
                if (isConnected)
                {
                    menu = await GetMenuRemoteAsync(LocalCachedVersion).ConfigureAwait(false);
                }
                else if (LocalCachedVersion != 0)
                {
                    menu = await GetLocalCachedMenuAsync().ConfigureAwait(false);
                }
                else
                {
                    // Not connected and no cache; will be handled by outer catch
                    throw new Exception();
                }
            }
            catch (Exception ex)
            {
                if (LocalCachedVersion == 0)
                {
                    await ThrowIfNotConnectedAsync().ConfigureAwait(false);
                    await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                }
                else
                {
                    menu = await GetLocalCachedMenuAsync().ConfigureAwait(false);
                }
            }
            return menu;
        }

        async Task<Dtos.Menu> GetLocalCachedMenuAsync()
        {
            return await LocalCache.GetObjectAsync<Dtos.Menu>("menu").ConfigureAwait(false);
        }

        async Task InsertMenuVersionAsync(int menuVersion)
        {
            await LocalCache.InsertObjectAsync<int>("menuVersions", menuVersion).ConfigureAwait(false);
        }

        /// <summary>
        /// The fallback factory supplies 0 when nothing is stored under "menuVersions", and the
        /// rest of the class reads that value as meaning no cached menu.
        /// </summary>
        async Task<int> GetLocalCachedMenuVersionAsync()
        {
            return await LocalCache.GetOrFetchObjectAsync("menuVersions", () => Task.FromResult(0)).ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the returned menu's Version before the menu itself, and falls back to the stored
        /// menu when the API returns null for the given version.
        /// </summary>
        private async Task<Dtos.Menu> GetMenuRemoteAsync(int menuVersion)
        {
            await ThrowIfNotConnectedAsync().ConfigureAwait(false);

            Dtos.Menu menu = await menuApi.GetMenu(menuVersion).ConfigureAwait(false);
            if (menu != null)
            {
                await InsertMenuVersionAsync(menu.Version).ConfigureAwait(false);
                await LocalCache.InsertObjectAsync<Dtos.Menu>("menu", menu).ConfigureAwait(false);
            }
            else
            {
                menu = await GetLocalCachedMenuAsync().ConfigureAwait(false);
            }
            return menu;
        }
    #endregion



    #region Menu
    /// <summary>
    /// The menu and reward items come from their ten-minute memory caches, and prices come from the
    /// per-location cache, so repeated calls inside that window avoid network traffic. Because
    /// result is never null, RewardRecipes keeps its previous value only when RewardItems is null.
    /// </summary>
    public async Task<OrderMenuWithPrices> GetPreloadedOrderMenuAsync(int locationId, bool forceReload = false)
    {
       OrderMenuWithPrices result = new() { OrderMenu = await orderMenuCache.GetValueAsync().ConfigureAwait(false),
           Prices =  await GetPricingAndAvailabilityAsync(locationId),
           RewardItems = await rewardItemCache.GetValueAsync().ConfigureAwait(false), };
       
        RewardRecipes = result?.RewardItems ?? RewardRecipes;


        return result;
    }


    /// <summary>
    /// The menu and category entries are removed only when menu metadata is present. After that,
    /// the metadata is removed, then each location's stored prices under the key recorded in the
    /// location map, and last the map itself. The map has to be read before its own entry is
    /// removed, because its entries supply the per-location keys.
    /// </summary>
    public async Task ClearOrderMenuLocalCacheAsync()
    {
        // Clear the order recipe categories cache if it's there.
        if (await GetOrderMenuMetadataAsync().ConfigureAwait(false) is not null)
        {
            await LocalCache.InvalidateObjectAsync<OrderMenu>(OrderMenuLocalCacheKey).ConfigureAwait(false);
            await LocalCache.InvalidateObjectAsync<List<OrderRecipeCategory>>(OrderRecipeCategoriesLocalCacheKey).ConfigureAwait(false);
        }
        
        await LocalCache.InvalidateObjectAsync<List<OrderMenuMetadata>>(OrderMenuMetadataLocalCacheKey).ConfigureAwait(false);

        // Clear each location's menu.
        var locationMetadata = await GetOrderMenuPricesMetadata().ConfigureAwait(false);
        foreach (var md in locationMetadata)
        {
            await LocalCache.InvalidateObjectAsync<OrderMenu>(md.Value.Key).ConfigureAwait(false);
        }

        await LocalCache.InvalidateObjectAsync<List<OrderMenuMetadata>>(OrderMenuPricesMetadataLocalCacheKey).ConfigureAwait(false);
    }
    #endregion

    #region OrderMenu Recipes
    /// <summary>
    /// When fromCache is true, this returns the list saved by the last remote fetch, or an empty
    /// list if nothing is stored. Otherwise it calls the API and stores the result.
    /// </summary>
    public async Task<List<OrderRecipeBasicInfo>> GetRecipesByIdAsync(int[] recipeIds, bool fromCache)
    {
        List<OrderRecipeBasicInfo> recipes = null;
        if (fromCache)
        {
            recipes = await GetRecipesByIdAsyncLocalAsync().ConfigureAwait(false);
			}
		else
        {
            recipes = await GetRecipesByIdRemoteAsync(recipeIds).ConfigureAwait(false);
        }
        return recipes;
    }

    async Task<List<OrderRecipeBasicInfo>> GetRecipesByIdAsyncLocalAsync()
    {
        // If the key is missing, the fallback supplies an empty sequence, and ToList turns it into
        // an empty list rather than null.
        return (await LocalCache.GetOrFetchObjectAsync(RecipesByIdKey, () => Task.FromResult(Enumerable.Empty<OrderRecipeBasicInfo>())).ConfigureAwait(false)).ToList() ?? new List<OrderRecipeBasicInfo>(); ;
    }

    /// <summary>
    /// The ids are sent as one comma-joined string; for example, ids 4, 9 and 15 become "4,9,15".
    /// On an exception, HandleApiExceptionAsync runs and then the whole request is made again by
    /// this method calling itself. A non-null result is stored for thirty days.
    /// </summary>
    async Task<List<OrderRecipeBasicInfo>> GetRecipesByIdRemoteAsync(int[] recipeIds)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        string concatenatedRecipeIds = string.Join(",", recipeIds);
        List<OrderRecipeBasicInfo> recipes = null;
        
        try
        {
            recipes = await menuApi.GetRecipesById(concatenatedRecipeIds).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            recipes = await GetRecipesByIdRemoteAsync(recipeIds).ConfigureAwait(false);
        }
        
        if (recipes is not null)
        {
            // Cache this data
            await LocalCache.InsertObjectAsync<List<OrderRecipeBasicInfo>>(RecipesByIdKey, recipes, TimeSpan.FromDays(30)).ConfigureAwait(false);
        }

        return recipes;
    }
    #endregion

    #region OrderMenu Modifiers
    /// <summary>
    /// The ids are comma-joined the same way as for recipes, and nothing is cached. After
    /// HandleApiExceptionAsync returns, the method calls itself, which repeats the connectivity
    /// check and the request.
    /// </summary>
    public async Task<List<OrderModifierBasicInfo>> GetModifiersByIdAsync(int[] modifierIds)
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        string concatenatedModifierIds = string.Join(",", modifierIds);
        try
        {
            return await menuApi.GetModifiersById(concatenatedModifierIds).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return await GetModifiersByIdAsync(modifierIds).ConfigureAwait(false);
        }
    }

    #endregion

    /// <summary>
    /// A null or empty stored list counts as missing. In that case the categories are taken from
    /// the stored full order menu and written back under their own key. If the menu has no
    /// categories, the stored value, possibly null or empty, is returned unchanged.
    /// </summary>
    public async Task<List<OrderRecipeCategory>> GetCachedOrderRecipeCategories()
    {
        // Check the local cache first.
        var recipeCategories = await LocalCache.GetOrFetchObjectAsync(OrderRecipeCategoriesLocalCacheKey, () => Task.FromResult<List<OrderRecipeCategory>>(null)).ConfigureAwait(false);
        
        // Nothing in the cache; build it out.
        if (recipeCategories == null || !recipeCategories.Any())
        {
            // Grab it from the full menu if we have it.
            var menu = await this.GetOrderMenuLocalAsync().ConfigureAwait(false);
            if (menu?.Categories?.Any() == true)
            {
                recipeCategories = menu?.Categories;
                await AddLocalCachedOrderRecipeCategories(recipeCategories).ConfigureAwait(false);
            }
        }

        return recipeCategories;
    }
    
    /// <summary>
    /// Tries the API first and then the stored menu. If both give null, the menu stamp is
    /// invalidated so that the second remote call takes the unconditional GetOrderMenu path. Any
    /// exception, including one from the connectivity check, falls back to the stored menu, which
    /// may be null.
    /// </summary>
    async Task<OrderMenu> GetOrderMenuAsync() 
    {
        try
        {


            OrderMenu menu = await GetOrderMenuRemoteAsync().ConfigureAwait(false);
            menu ??= await GetOrderMenuLocalAsync().ConfigureAwait(false);
            if (menu == null)
            {
                await InvalidateOrderMenuMetadataAsync().ConfigureAwait(false);
                menu = await GetOrderMenuRemoteAsync().ConfigureAwait(false);
            }
            return menu;
        }
        catch
        {
            return await GetOrderMenuLocalAsync().ConfigureAwait(false);
        }
    }

    async Task<OrderMenu> GetOrderMenuLocalAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync<OrderMenu>(OrderMenuLocalCacheKey, () => Task.FromResult<OrderMenu>(null)).ConfigureAwait(false);
    }

    private async Task<OrderMenu> GetOrderMenuRemoteAsync()
    {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        // A missing metadata entry or an empty stamp leads to the unconditional request below.
        var concurrencyStamp = (await GetOrderMenuMetadataAsync().ConfigureAwait(false))?.ConcurrencyStamp;
        OrderMenu menu;

        if (!string.IsNullOrEmpty(concurrencyStamp))
        {
            menu = await menuApi.GetOrderMenuByHash(concurrencyStamp).ConfigureAwait(false);
        }
        else
        {
            menu = await menuApi.GetOrderMenu().ConfigureAwait(false);
        }

        // The stamp is saved before the menu and its categories, so the next request sends the
        // stamp that belongs to the menu now stored.
        if (menu != null)
        {
            await SetOrderMenuMetadataAsync(menu.ConcurrencyStamp);
            await LocalCache.InsertObjectAsync<OrderMenu>(OrderMenuLocalCacheKey, menu).ConfigureAwait(false);
            await AddLocalCachedOrderRecipeCategories(menu.Categories).ConfigureAwait(false);
        }

        return menu;
    }

    async Task InvalidateOrderMenuMetadataAsync()
    {
        await LocalCache.InvalidateObjectAsync<OrderMenuMetadata>(OrderMenuMetadataLocalCacheKey).ConfigureAwait(false);
    }

    async Task<OrderMenuMetadata> GetOrderMenuMetadataAsync()
    {
        return await LocalCache.GetOrFetchObjectAsync<OrderMenuMetadata>(OrderMenuMetadataLocalCacheKey, () => Task.FromResult<OrderMenuMetadata>(null)).ConfigureAwait(false);
    }

    /// <summary>
    /// An empty incoming stamp leaves the stored metadata untouched. A stamp equal to the stored
    /// one causes no write.
    /// </summary>
    private async Task SetOrderMenuMetadataAsync(string concurrencyStamp)
    {
        if (!string.IsNullOrEmpty(concurrencyStamp))
        {
            var metadata = await GetOrderMenuMetadataAsync().ConfigureAwait(false);

            // If the concurrency value is different, update it.
            if (concurrencyStamp != metadata?.ConcurrencyStamp)
            {
                await LocalCache.InsertObjectAsync<OrderMenuMetadata>(OrderMenuMetadataLocalCacheKey, new OrderMenuMetadata { ConcurrencyStamp = concurrencyStamp }).ConfigureAwait(false);
            }
        }
    }
    #region OrderMenu Prices

    /// <summary>
    /// Prices are found through the location map. A location with no map entry returns null without
    /// reading LocalCache.
    /// </summary>
    async Task<LocationEntityPrices> GetOrderMenuPricesLocalAsync(int locationId)
    {
        OrderMenuPricesMetadata metadata = await GetOrderMenuPricesMetadata(locationId).ConfigureAwait(false);

        if (metadata != null)
        {
            return await LocalCache.GetOrFetchObjectAsync<LocationEntityPrices>(metadata.Key, () => Task.FromResult<LocationEntityPrices>(null)).ConfigureAwait(false);
        }

        return null;
    }

    /// <summary>
    /// Follows the same order as GetOrderMenuAsync, but for one location: remote, then stored, then
    /// invalidate the location's stamp and entry and fetch again without a stamp. Any exception
    /// falls back to the stored prices.
    /// </summary>
    private async Task<LocationEntityPrices> GetOrderMenuPricesAsync(int locationId)
    {
        try
        {
            LocationEntityPrices prices = await GetOrderMenuPricesRemoteAsync(locationId).ConfigureAwait(false);
            prices ??= await GetOrderMenuPricesLocalAsync(locationId).ConfigureAwait(false);
            if (prices == null)
            {
                await InvalidateOrderMenuPricesMetadataAsync(locationId).ConfigureAwait(false);
                prices = await GetOrderMenuPricesRemoteAsync(locationId).ConfigureAwait(false);
            }
            return prices;
        }
        catch
        {
            return await GetOrderMenuPricesLocalAsync(locationId).ConfigureAwait(false);
        }
    }

    private async Task<LocationEntityPrices> GetOrderMenuPricesRemoteAsync(int locationId)
    {
        OrderMenuPricesMetadata metadata = await GetOrderMenuPricesMetadata(locationId).ConfigureAwait(false);
        return await GetOrderMenuPricesRemoteAsync(locationId, metadata?.ConcurrencyStamp).ConfigureAwait(false);
    }

    /// <summary>
    /// There is no connectivity check on this path, so offline failures reach the catch. There,
    /// HandleApiExceptionAsync runs and the request is repeated with the same stamp.
    /// </summary>
    private async Task<LocationEntityPrices> GetOrderMenuPricesRemoteAsync(int locationId, string concurrencyStamp)
    {
        try
        {
            LocationEntityPrices prices;

            if (!string.IsNullOrEmpty(concurrencyStamp))
            {
                prices = await menuApi.GetMenuPricesByLocationAndHash(locationId, concurrencyStamp).ConfigureAwait(false);
            }
            else
            {
                prices = await menuApi.GetMenuPricesByLocation(locationId).ConfigureAwait(false);
            }

            if (prices != null)
            {
                // The map entry is updated first because it supplies metadata.Key, the LocalCache
                // key the prices are saved under below.
                OrderMenuPricesMetadata metadata = await SetOrderMenuPricesMetadata(locationId, prices.ConcurrencyStamp).ConfigureAwait(false);
                if (prices?.Availabilities?.Any() == true)
                {
                    foreach (LocationEntityAvailability availability in prices.Availabilities)
                    {
                        // Availability and price times are normalized to DateTimeKind.Utc through
                        // the EnsureKind extension before the prices are stored, so the cached
                        // copy carries the same kinds as the returned one.
                        availability.Effective = availability.Effective.EnsureKind(DateTimeKind.Utc);
                        availability.Expiry = availability.Expiry.EnsureKind(DateTimeKind.Utc);
                    }
                }

				if (prices?.Prices?.Any() == true)
				{
					foreach (var price in prices.Prices)
					{
						price.EffectiveUtc = price.EffectiveUtc.EnsureKind(DateTimeKind.Utc);
					}
				}

				await LocalCache.InsertObjectAsync<LocationEntityPrices>(metadata.Key, prices).ConfigureAwait(false);
            }
            return prices;
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return await GetOrderMenuPricesRemoteAsync(locationId, concurrencyStamp).ConfigureAwait(false);
        }
    }
    /// <summary>
    /// When nothing is stored yet, the factory supplies a new empty dictionary, so callers can use
    /// TryGetValue and Remove without null checks.
    /// </summary>
    private async Task<Dictionary<int, OrderMenuPricesMetadata>> GetOrderMenuPricesMetadata()
    {
        return await LocalCache.GetOrFetchObjectAsync<Dictionary<int, OrderMenuPricesMetadata>>(OrderMenuPricesMetadataLocalCacheKey, () => Task.FromResult(new Dictionary<int, OrderMenuPricesMetadata>())).ConfigureAwait(false);
    }

    private async Task<OrderMenuPricesMetadata> GetOrderMenuPricesMetadata(int locationId)
    {
        Dictionary<int, OrderMenuPricesMetadata> metadataByLocation = await GetOrderMenuPricesMetadata();
        if (metadataByLocation.TryGetValue(locationId, out OrderMenuPricesMetadata metadata))
        {
            return metadata;
        }
        return null;
    }

    /// <summary>
    /// The prices key is built with the same "menuprices_" + id format as
    /// SetOrderMenuPricesMetadata; for location 42 it is "menuprices_42". The map is written back
    /// only when the location actually had an entry.
    /// </summary>
    private async Task InvalidateOrderMenuPricesMetadataAsync(int locationId)
    {
        string key = "menuprices_" + locationId.ToString();
        await LocalCache.InvalidateObjectAsync<OrderMenuPricesMetadata>(key).ConfigureAwait(false);
        Dictionary<int, OrderMenuPricesMetadata> metadataByLocationId = await GetOrderMenuPricesMetadata().ConfigureAwait(false);
        if (metadataByLocationId.Remove(locationId))
        {
            await LocalCache.InsertObjectAsync<Dictionary<int, OrderMenuPricesMetadata>>(OrderMenuPricesMetadataLocalCacheKey, metadataByLocationId).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Creates the location's entry or updates it in place, comparing stamp and key ordinally. The
    /// whole map is rewritten only when something changed. The entry is returned so the caller can
    /// use its Key.
    /// </summary>
    private async Task<OrderMenuPricesMetadata> SetOrderMenuPricesMetadata(int locationId, string concurrencyStamp)
    {
        Dictionary<int, OrderMenuPricesMetadata> metadataByLocationId = await GetOrderMenuPricesMetadata().ConfigureAwait(false);
        bool changed = false;
        string key = "menuprices_" + locationId.ToString();
        OrderMenuPricesMetadata locationMetadata = null;

        if (!metadataByLocationId.TryGetValue(locationId, out locationMetadata))
        {
            locationMetadata = null;
        }

        if (locationMetadata == null)
        {
            locationMetadata = new OrderMenuPricesMetadata
            {
                LocationId = locationId,
                ConcurrencyStamp = concurrencyStamp,
                Key = key
            };

            metadataByLocationId.Add(locationId, locationMetadata);
            changed = true;
        }
        else
        {
            if (!string.Equals(locationMetadata.ConcurrencyStamp, concurrencyStamp, StringComparison.Ordinal))
            {
                locationMetadata.ConcurrencyStamp = concurrencyStamp;
                changed = true;
            }
            if (!string.Equals(locationMetadata.Key, key, StringComparison.Ordinal))
            {
                locationMetadata.Key = key;
                changed = true;
            }
        }

        if (changed)
        {
            await LocalCache.InsertObjectAsync<Dictionary<int, OrderMenuPricesMetadata>>(OrderMenuPricesMetadataLocalCacheKey, metadataByLocationId).ConfigureAwait(false);
        }

        return locationMetadata;
    }
    #endregion

    private async Task AddLocalCachedOrderRecipeCategories(List<OrderRecipeCategory> orderRecipeCategories)
    {
        await LocalCache.InsertObjectAsync<List<OrderRecipeCategory>>(OrderRecipeCategoriesLocalCacheKey, orderRecipeCategories).ConfigureAwait(false);
    }

    /// <summary>
    /// Fetches the menu, the location's prices and reward items one after another, going past the
    /// memory caches. GetOrderMenuRemoteAsync throws when offline because of its connectivity
    /// check.
    /// </summary>
    async Task<OrderMenuWithPrices> GetFullOrderMenuDataFromRemoteAsync(int locationId)
    {
        OrderMenu orderMenu = await GetOrderMenuRemoteAsync().ConfigureAwait(false);

        if (orderMenu is not null)
        {
            // Temp fix for null hashes in prod
            orderMenu.ConcurrencyStamp ??= Guid.NewGuid().ToString();
        }

        LocationEntityPrices pricesForOrderMenu = await GetOrderMenuPricesRemoteAsync(locationId).ConfigureAwait(false);

        if (pricesForOrderMenu is not null)
        {
            // Temp fix for null hashes in prod
            pricesForOrderMenu.ConcurrencyStamp ??= Guid.NewGuid().ToString();
        }

        // Passes false to GetRewardItemsAsync, whereas the constructor's reward cache calls it
        // with no argument.
        var orderMenu_ForLocation_RewardItems = await rewardsService.GetRewardItemsAsync(false).ConfigureAwait(false);

        return new OrderMenuWithPrices()
        {
            OrderMenu = orderMenu,
            Prices = pricesForOrderMenu,
            RewardItems = orderMenu_ForLocation_RewardItems
        };
    }

    /// <summary>
    /// A null record, including one from a failed read, means a reload is needed. Otherwise a
    /// reload is needed when the location differs or ten minutes have passed. For example, with a
    /// load at minute 0 for location 5, a check at minute 9 for location 5 returns false, a check
    /// at minute 10 returns true because the comparison is &gt;=, and a check for location 6
    /// returns true at any time.
    /// </summary>
    public async Task<bool> CheckShouldReloadMenu(int locationId)
    {
        PreloadedMenuInfo storedInfo = await ReadPreloadedMenuInfoFromLocalCacheAsync().ConfigureAwait(false);

        if (storedInfo == null) { return true; }

        bool locationIdMatches = locationId == storedInfo.locationIdForLastLoad;
        TimeSpan timeSpan = TimeSpan.FromMinutes(PRE_LOADED_MENU_TTL_MINUTES);
        DateTime expireTimeStamp = storedInfo.lastLoadedTimestampUTC.Add(timeSpan);
        DateTime realTimestamp = DateTime.UtcNow;

        return realTimestamp >= expireTimeStamp || !locationIdMatches;
    }

    /// <summary>
    /// The remote path has no connectivity check or catch, so API errors reach the caller. Its
    /// result, null included, is stored under both keys. A local read tries the location key first
    /// and then the general key, which holds whichever location was fetched last. For location 7
    /// the keys are "MenuCategories_7" and "MenuCategories".
    /// </summary>
    public async Task<List<CategoryInfo>> GetMenuCategories(int locationId, bool fromLocalCache)
    {
        List<string> LocalCacheKeys = new()
        {
            $"MenuCategories_{locationId}",
            "MenuCategories"
        };

        if (fromLocalCache)
        {
            return await GetObjectFromLocalCacheAsync<List<CategoryInfo>>(LocalCacheKeys).ConfigureAwait(false);
        }
        else
        {
            List<CategoryInfo> result = await menuApi.GetMenuCategories(locationId).ConfigureAwait(false);
            await LocalCacheObjectAsync<List<CategoryInfo>>(LocalCacheKeys, result);
            return result;
        }
    }

    /// <summary>
    /// Uses the same two-key scheme as GetMenuCategories; for category 3 at location 7 the keys are
    /// "CategoryRecipes_3_7" and "CategoryRecipes_3".
    /// </summary>
    public async Task<List<ParentRecipeInfo>> GetCategoryRecipes(int locationId, int categoryId, bool fromLocalCache)
    {
        List<string> LocalCacheKeys = new()
        {
            $"CategoryRecipes_{categoryId}_{locationId}",
            $"CategoryRecipes_{categoryId}"
        };

        if (fromLocalCache)
        {
            return await GetObjectFromLocalCacheAsync<List<ParentRecipeInfo>>(LocalCacheKeys).ConfigureAwait(false);
        }
        else
        {
            List<ParentRecipeInfo> result = await menuApi.GetCategoryRecipes(locationId, categoryId).ConfigureAwait(false);
            await LocalCacheObjectAsync<List<ParentRecipeInfo>>(LocalCacheKeys, result);
            return result;
        }
    }

    /// <summary>
    /// The keys are built from the method name, so for parent 12 at location 7 they are
    /// "GetChildRecipes_12_7" and "GetChildRecipes_12".
    /// </summary>
    public async Task<ParentRecipeInfo> GetChildRecipes(int locationId, int parentRecipeId, bool fromLocalCache)
    {
        List<string> LocalCacheKeys = new()
        {
            $"{nameof(GetChildRecipes)}_{parentRecipeId}_{locationId}",
            $"{nameof(GetChildRecipes)}_{parentRecipeId}"
        };

        if (fromLocalCache)
        {
            return await GetObjectFromLocalCacheAsync<ParentRecipeInfo>(LocalCacheKeys).ConfigureAwait(false);
        }
        else
        {
            ParentRecipeInfo result = await menuApi.GetParentRecipeByLocationAndParentRecipeAsync(locationId, parentRecipeId).ConfigureAwait(false);
            await LocalCacheObjectAsync<ParentRecipeInfo>(LocalCacheKeys, result);
            return result;
        }
    }

    /// <summary>
    /// The field is static, so every MenuService instance shares these in-memory entries. Both
    /// GetChildRecipe overloads use it, with key formats that cannot collide because they have a
    /// different number of parts.
    /// </summary>
    static AsyncDictionaryCache<string, ExpandedOrderRecipe> orderMenuChildRecipeCache = new(new AsyncDictionaryCacheSettings() { ExpiredItemRemovalEnabled = true, ExtendExpirationOnUse = false, TimeToLive = TimeSpan.FromMinutes(PRE_LOADED_MENU_TTL_MINUTES), MaxEntries = 2 });
    static AsyncDictionaryCache<string, ExpandedOrderRecipes> orderMenuChildRecipesCache = new(new AsyncDictionaryCacheSettings() { ExpiredItemRemovalEnabled = true, ExtendExpirationOnUse = false, TimeToLive = TimeSpan.FromMinutes(PRE_LOADED_MENU_TTL_MINUTES), MaxEntries = 2 });

    /// <summary>
    /// A local read checks only LocalCache. A remote read first checks the shared in-memory cache
    /// under "childId_locationId", and on a miss calls the API through RetryAsync. Either way the
    /// result is then stored under both LocalCache keys.
    /// </summary>
    public async Task<ExpandedOrderRecipe> GetChildRecipe(int locationId, int childRecipeId, bool fromLocalCache)
    {
        List<string> LocalCacheKeys = new()
        {
            $"{nameof(GetChildRecipe)}_{childRecipeId}_{locationId}",
            $"{nameof(GetChildRecipe)}_{childRecipeId}"
        };

        if (fromLocalCache)
        {
            return await GetObjectFromLocalCacheAsync<ExpandedOrderRecipe>(LocalCacheKeys).ConfigureAwait(false);
        }
        else
        {
            string dictionaryKey = $"{childRecipeId}_{locationId}";
            ExpandedOrderRecipe result = await orderMenuChildRecipeCache.GetOrAddAsync(dictionaryKey, async t =>
                await RetryAsync(async () => await menuApi.GetExpandedChildRecipeByLocationAndIdAsync(locationId, childRecipeId))).ConfigureAwait(false);

            await LocalCacheObjectAsync<ExpandedOrderRecipe>(LocalCacheKeys, result);
            return result;
        }
    }

    /// <summary>
    /// Makes up to five attempts with a fixed one-second pause after each failure. Failures one to
    /// four are caught and delayed. On the fifth, the exception filter is false and the exception
    /// reaches the caller, so a call that always fails takes about four seconds before throwing.
    /// </summary>
    private async Task<T> RetryAsync<T>(Func<Task<T>> taskFactory)
    {
        var delay = TimeSpan.FromSeconds(1);
        var attempt = 0;

        while (true)
        {
            try
            {
                attempt++;
                return await taskFactory().ConfigureAwait(false);
            }
            catch (Exception) when (attempt < 5)
            {
                await Task.Delay(delay).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Works like the two-id overload, but pricingRecipeTypeId is part of every key. For child 20
    /// at location 7 with type 2, the memory key is "20_7_2".
    /// </summary>
    public async Task<ExpandedOrderRecipe> GetChildRecipe(int locationId, int childRecipeId, int pricingRecipeTypeId, bool fromLocalCache)
    {
        List<string> LocalCacheKeys = new()
        {
            $"{nameof(GetChildRecipe)}_{childRecipeId}_{locationId}_{pricingRecipeTypeId}",
            $"{nameof(GetChildRecipe)}_{childRecipeId}_{pricingRecipeTypeId}"
        };

        if (fromLocalCache)
        {
            return await GetObjectFromLocalCacheAsync<ExpandedOrderRecipe>(LocalCacheKeys).ConfigureAwait(false);
        }
        else
        {
            string dictionaryKey = $"{childRecipeId}_{locationId}_{pricingRecipeTypeId}";
            ExpandedOrderRecipe result = await orderMenuChildRecipeCache.GetOrAddAsync(dictionaryKey, async t =>
                await RetryAsync(async () => await menuApi.GetExpandedChildRecipeByLocationAndIdAsync(locationId, childRecipeId, pricingRecipeTypeId))).ConfigureAwait(false);
            await LocalCacheObjectAsync<ExpandedOrderRecipe>(LocalCacheKeys, result);
            return result;
        }
    }

    /// <summary>
    /// The ids are joined with "-" to form the cache key, so order matters: 3, 8, 12 gives
    /// "3-8-12", while 12, 8, 3 gives a different key. The remote path starts one GetChildRecipe
    /// call per id in parallel and collects recipes and ingredients in id order. It does not store
    /// the combined result. The local path returns null when neither key is stored.
    /// </summary>
    public async Task<ExpandedOrderRecipes> GetChildRecipes(int locationId, bool fromLocalCache, params int[] childRecipeIds)
    {
        ExpandedOrderRecipes expandedChildRecipes = null;

        var idsAsKey = string.Join("-", childRecipeIds);
        // check cache
        List<string> LocalCacheKeys = new()
        {
            $"{nameof(GetChildRecipes)}_{idsAsKey}_{locationId}",
            $"{nameof(GetChildRecipes)}_{idsAsKey}"
        };

        try
        {
            if (fromLocalCache)
            {
                expandedChildRecipes = await GetObjectFromLocalCacheAsync<ExpandedOrderRecipes>(LocalCacheKeys).ConfigureAwait(false);
            }
            else
            {
                expandedChildRecipes = new()
                {
                    Recipes = new List<ExpandedOrderRecipeInfo>(),
                    Ingredients = new List<ExpandedIngredient>()
                };

                List<Task<ExpandedOrderRecipe>> tasks = new List<Task<ExpandedOrderRecipe>>();

                foreach (int childRecipeId in childRecipeIds)
                {
                    tasks.Add(GetChildRecipe(locationId, childRecipeId, false));
                }

                // If any fetch fails after its retries, WhenAll throws. The catch then hands the
                // exception to HandleApiExceptionAsync and requests the whole set again.
                await Task.WhenAll(tasks).ConfigureAwait(false);

                foreach (Task<ExpandedOrderRecipe> task in tasks)
                {
                    if (!task.IsFaulted)
                    {
                        if (task.Result?.Recipe != null)
                        {
                            expandedChildRecipes.Recipes.Add(task.Result?.Recipe);
                        }

                        if (task.Result?.Ingredients != null)
                        {
                            expandedChildRecipes.Ingredients.AddRange(task.Result.Ingredients);
                        }
                    }
                }
            }

            return expandedChildRecipes;
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return await GetChildRecipes(locationId, fromLocalCache, childRecipeIds).ConfigureAwait(false);
        }
    }

    #region Local Caching Methods
    /// <summary>
    /// Returns the first non-null value in key order, so the more specific key wins. Returns null
    /// when no key has a value.
    /// </summary>
    private async Task<T> GetObjectFromLocalCacheAsync<T>(IEnumerable<string> LocalCacheKeys) where T : class
    {
        foreach (string key in LocalCacheKeys)
        {
            T orderMenuChildRecipe = await LocalCache.GetOrFetchObjectAsync<T>(key, () => Task.FromResult<T>(null)).ConfigureAwait(false);
            if (orderMenuChildRecipe != null)
            {
                return orderMenuChildRecipe;
            }
        }
        return null;
    }

    /// <summary>
    /// Writes the same value under each key one after another, in the order given.
    /// </summary>
    private async Task LocalCacheObjectAsync<T>(IEnumerable<string> LocalCacheKeys, T value) where T : class
    {
        foreach (string key in LocalCacheKeys)
        {
            await LocalCache.InsertObjectAsync<T>(key, value).ConfigureAwait(false);
        }
    }
    #endregion

    /// <summary>
    /// Calls GetPreloadedOrderMenuAsync, so it returns the same memory-cached data as that method.
    /// </summary>
    public Task<OrderMenuWithPrices> GetPreloadedOrderMenuLocalAsync(int locationId)
    {
        return GetPreloadedOrderMenuAsync(locationId);
    }

    /// <summary>
    /// Records when and for which location the menu was loaded, in the record that
    /// CheckShouldReloadMenu reads.
    /// </summary>
    async Task LocalCachePreloadedMenuInfoAsync(DateTime timeStamp, int locationId)
    {
        PreloadedMenuInfo infoToCache = new()
        {
            lastLoadedTimestampUTC = timeStamp,
            locationIdForLastLoad = locationId
        };

     
        await LocalCache.InsertObjectAsync<PreloadedMenuInfo>(PRE_LOADED_MENU_INFO_LocalCache_KEY, infoToCache).ConfigureAwait(false);
    }

    /// <summary>
    /// Any exception from the read is turned into null, which CheckShouldReloadMenu treats as
    /// needing a reload.
    /// </summary>
    private async Task<PreloadedMenuInfo> ReadPreloadedMenuInfoFromLocalCacheAsync()
    {
        try
        {
            // This caching mechanism always wins versus the on device caching for these calls as we don't want to hit the api to see if
            // the data is the same as the local caching owns the freshness, the data is not user specific.  The fact that it was loaded
            // at the start of the session is the base line from which we then gauge what to do with it - if required we use our in mem
            // caching to avoid round trip to even look at a json file on device
            return await LocalCache.GetOrFetchObjectAsync<PreloadedMenuInfo>(PRE_LOADED_MENU_INFO_LocalCache_KEY, () => Task.FromResult<PreloadedMenuInfo>(null)).ConfigureAwait(false);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// On a miss for this location id, the cache runs the full remote-then-local price lookup and
    /// keeps the result for the cache's ten-minute lifetime.
    /// </summary>
    private async Task<LocationEntityPrices> GetPricingAndAvailabilityAsync(int locationId)
    {
        return await orderMenuPriceCache.GetOrAddAsync(locationId, async a => await GetOrderMenuPricesAsync(locationId)).ConfigureAwait(false);
    }

    /// <summary>
    /// A null or empty id array returns null before any connectivity check. Otherwise the ids are
    /// comma-joined for a single request. An API error is passed to HandleApiExceptionAsync and
    /// null is returned, without the retry that GetModifiersByIdAsync makes.
    /// </summary>
    public async Task<List<CustomizationGroupDetails>> GetCustomizationGroupDetailsAsync(params int [] ids)
    {
        if (ids == null || ids.Count() == 0) { return null; }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            string idString = String.Join(',', ids);

            CustomizationGroupResponse response = await menuApi.GetCustomizationGroupDetails(idString).ConfigureAwait(false);
            return response?.CustomizationGroups?.ToList();      
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return null;
        }
    }
  
    /// <summary>
    /// Follows the same contract as GetCustomizationGroupDetailsAsync: null for no ids, one
    /// comma-joined request, and null after an API error has been handled.
    /// </summary>
    public async Task<List<ModifierGroupDetails>> GetModifierGroupDetailsAsync(params int [] ids)
    {
        if (ids == null || ids.Count() == 0) { return null; }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            string idString = String.Join(',', ids);

            ModifierGroupResponse response = await menuApi.GetModifierGroupDetails(idString).ConfigureAwait(false);
            return response?.ModifierGroups?.ToList();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return null;
        }       
    }

    /// <summary>
    /// Follows the same contract as the other detail lookups: null for no ids, one comma-joined
    /// request, and null after an API error has been handled.
    /// </summary>
    public async Task<List<ModifierDetails>> GetModifierDetailsAsync(params int[] ids)
    {
        if (ids == null || ids.Count() == 0) { return null; }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            string idString = String.Join(',', ids);

            ModifierResponse response = await menuApi.GetModifierDetails(idString).ConfigureAwait(false);
            return response?.Modifiers?.ToList();           
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return null;
        }       
    }

    /// <summary>
    /// Follows the same contract as the other detail lookups, for special instructions.
    /// </summary>
    public async Task<List<SpecialInstructionDetails>> GetSpecialInstructionDetailsAsync(params int[] ids)
    {
        if (ids == null || ids.Count() == 0) { return null; }

        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        try
        {
            string idString = String.Join(',', ids);

            SpecialInstructionResponse response = await menuApi.GetSpecialInstructionsDetails(idString).ConfigureAwait(false);
            return response?.SpecialInstructions?.ToList();
        }
        catch (Exception ex)
        {
            await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            return null;
        }
    }

    /// <summary>
    /// Stored under OrderMenuMetadataLocalCacheKey; its stamp is sent with the next order menu
    /// request.
    /// </summary>
    private class OrderMenuMetadata
    {
        public string ConcurrencyStamp { get; set; }
    }

    /// <summary>
    /// One entry per location in the prices map. Key names the LocalCache entry that holds that
    /// location's prices, in the form "menuprices_" followed by the location id.
    /// </summary>
    private class OrderMenuPricesMetadata
    {
        public int LocationId { get; set; }
        public string ConcurrencyStamp { get; set; }
        public string Key { get; set; }
    }

    /// <summary>
    /// The timestamp is compared against DateTime.UtcNow in CheckShouldReloadMenu, so it is
    /// expected to be in UTC.
    /// </summary>
    private class PreloadedMenuInfo
    {
        public DateTime lastLoadedTimestampUTC;
        public int locationIdForLastLoad;
    }
}
