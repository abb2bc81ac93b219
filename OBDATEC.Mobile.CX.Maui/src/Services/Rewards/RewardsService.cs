/*
 * Fetches loyalty rewards data from the rewards API and keeps copies in the local object cache, so
 * screens can redraw from the last saved data or ask for fresh data. Most read methods take a
 * fromCache flag: true reads a cache key only, false calls the API, rewrites relative image names
 * into absolute URLs and stores the result for later local reads. Point menus and exclusive
 * rewards use two keys each: one with a ten-minute expiry that decides when the API is called
 * again, and one with no expiry that always holds the last list returned. Redeem and refund calls
 * update the cached member rewards, so later local reads show the new totals. Most API errors go
 * to HandleApiExceptionAsync, and the method then returns whatever value it held when the error
 * happened, often null.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.ExclusiveRewards;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Util;

namespace OBDATEC.Mobile.CX.Maui.Services.Rewards;
public class RewardsService : BaseService, IRewardsService
{
  /// <summary>
  /// Key for the exclusive reward data set through UpdateExclusiveRewardDataAsync; a successful
  /// exclusive order stores null here.
  /// </summary>
  private const string ExclusiveRewardDataCacheKey = "ExclusiveRewardData";
  private const string ExclusiveRewardDeliveryAddressDataCacheKey = "ExclusiveRewardDeliveryAddressData";
  private const string RedeemedRewardPointMenuItemCacheKey = "RedeemedRewardPointMenuItem";

  /// <summary>
  /// Client for every remote call; the cache keys in this class are filled only from its results or
  /// from the Update methods.
  /// </summary>
  private readonly IRewardsApi rewardsApi;
  /// <summary>
  /// Filtered point menus keyed by location id: at most two locations, each dropped ten minutes
  /// after it was added, because reads do not extend expiry.
  /// </summary>
  private readonly AsyncDictionaryCache<int, List<PointMenuCategory>> locationFilteredRewardListCache;
 
  /// <summary>
  /// These spans are only read; they set the expiry passed to GetCalculatedOffsetFromTime and the
  /// location cache's TimeToLive.
  /// </summary>
  private TimeSpan standardRewardsCacheTTL = TimeSpan.FromMinutes(10);
  private TimeSpan exclusiveRewardsCacheTTL = TimeSpan.FromMinutes(10);

  public RewardsService(IRewardsApi rewardsApi)
  {
    this.rewardsApi = rewardsApi;

    // Field initializers run before the constructor body, so TimeToLive gets the ten-minute value;
    // changing the field later does not change this cache.
    locationFilteredRewardListCache = new AsyncDictionaryCache<int, List<PointMenuCategory>>(new AsyncDictionaryCacheSettings
    {
      ExpiredItemRemovalEnabled = true,
      ExtendExpirationOnUse = false,
      TimeToLive = standardRewardsCacheTTL,
      MaxEntries = 2,
    });
  }
  #region Points HUD

  /// <summary>
  /// With fromCache, only the last saved unfiltered menu is returned, and a location id is ignored.
  /// Without a location, the unfiltered path runs; with one, a filtered menu comes from the
  /// per-location cache.
  /// </summary>
  public async Task<List<PointMenuCategory>> GetPointMenuItemsAsync(bool fromCache, int? locationId = null)
  {
    if (fromCache)
    {
      return await this.TryReadObjectFromCacheAsync<List<PointMenuCategory>>("CacheLastPointRewardMenuItemFetch").ConfigureAwait(false);
    }

    // check if location is provided for location filtered rewards
    if (locationId == null)
    {
      return await GetRawPointsMenuItemsAsync().ConfigureAwait(false);
    }
    
    //check if raw reward menu items are fetched, if not then fetch it in background
    var rawPointMenuItemsFromCache = await this.TryReadObjectFromCacheAsync<List<PointMenuCategory>>("CacheLastPointRewardMenuItemFetch").ConfigureAwait(false);
    // When no unfiltered menu has been saved yet, one is loaded in the background without waiting,
    // so a later fromCache call has data; its result is discarded.
    if (rawPointMenuItemsFromCache == null)
    {
      _ = Task.Run(async () =>
      {
        return await GetRawPointsMenuItemsAsync().ConfigureAwait(false);
      });
    }

    //Return menu items from cache if any, otherwise fetch them for the location
    return await locationFilteredRewardListCache.GetOrAddAsync(locationId.Value, async (locationId) => await GetPointMenuItemsForLocationAsync(locationId).ConfigureAwait(false));
  }

  /// <summary>
  /// Example: a fetch at 12:00 stores "CachePointMenuItems" until 12:10, so calls before then
  /// return that copy without a request, and the first call after it calls the API again.
  /// </summary>
  private async Task<List<PointMenuCategory>> GetRawPointsMenuItemsAsync()
  {
    var pointMenuCategories =
      await this.TryReadObjectFromCacheAsync<List<PointMenuCategory>>("CachePointMenuItems").ConfigureAwait(false);

    // read last fetched fresh data from cache and return it
    if (pointMenuCategories != null)
    {
      // The read is also copied to the last-fetch key, which the fromCache path of
      // GetPointMenuItemsAsync reads.
      await LocalCache.InsertObjectAsync("CacheLastPointRewardMenuItemFetch", pointMenuCategories).ConfigureAwait(false);
      return pointMenuCategories;
    }

    // if cache is expired fetch fresh data from api
    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      pointMenuCategories = await rewardsApi.GetPointMenuItemsAsync().ConfigureAwait(false);
      // Rewrites each item's image name in place before caching, so both keys hold absolute URLs.
      pointMenuCategories?.ForEach(x => x.Items?.ForEach(y => y.ImageUrl = GetAbsoluteUrlForImageResource(y.ImageUrl)));

      await LocalCache.InsertObjectAsync("CacheLastPointRewardMenuItemFetch", pointMenuCategories)
                      .ConfigureAwait(false);

      // save fresh fetched data to separate cache
      await LocalCache.InsertObjectAsync("CachePointMenuItems",
                                         pointMenuCategories,
                                         GetCalculatedOffsetFromTime(standardRewardsCacheTTL)).ConfigureAwait(false);

      return pointMenuCategories;
    }
    catch (Exception e)
    {
      // error occurred while contacting api
      // return cached response, may be null and stop right here
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      // If the failure came before the API returned, this is null; if only a cache write failed,
      // the list just fetched is returned.
      return pointMenuCategories;
    }
  }

  /// <summary>
  /// Filtered menus are not written to the local cache here; GetPointMenuItemsAsync keeps them in
  /// the per-location cache.
  /// </summary>
  private async Task<List<PointMenuCategory>> GetPointMenuItemsForLocationAsync(int locationId)
  {
    List<PointMenuCategory> pointMenuCategories = null;

    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      pointMenuCategories = await rewardsApi.GetPointMenuItemsForLocationAsync(locationId).ConfigureAwait(false);
      pointMenuCategories?.ForEach(x => x.Items?.ForEach(y => y.ImageUrl = GetAbsoluteUrlForImageResource(y.ImageUrl)));

      return pointMenuCategories;
    }
    catch (Exception e)
    {
      // error occurred while contacting api
      // return response, may be null and stop right here
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      return pointMenuCategories;
    }
  }

  /// <summary>
  /// Returns true once the API call returns without throwing. The reload after it catches its own
  /// errors, so a failed reload does not turn the result into false.
  /// </summary>
  public async Task<bool> RedeemPointsForRewardAsync(RedeemMenuItemRequest redemptionPaylod)
  {
    bool didSuccessfullyRedeem = false;

    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      await rewardsApi.RedeemPointsForRewardAsync(redemptionPaylod).ConfigureAwait(false);
      didSuccessfullyRedeem = true;

      // The answer carries no summary (a refund's does), so the member's rewards are read again,
      // which caches them under the key My Rewards reloads from.
      await GetMyPointsRewardsItemsRemoteAsync().ConfigureAwait(false);

      return didSuccessfullyRedeem;
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      return didSuccessfullyRedeem;
    }
  }

  /// <summary>
  /// The response carries the new points total and reward list, so it is stored under the key
  /// GetMyPointsRewardsItemsLocalAsync reads, without a second request. Any failure returns null.
  /// </summary>
  public async Task<RewardRefundedForPoints> RefundRedeemedRewardForPointsAsync(RewardRefundRequest refundPayload)
  {
    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);
      var refundResponse = await rewardsApi.RefundRedeemedRewardForPointsAsync(refundPayload).ConfigureAwait(false);

      // cache available rewards
      if (refundResponse is not null)
      {
        await LocalCache.InsertObjectAsync("CachePointRewardItems", new RewardSummaryItems { Points = refundResponse.RevisedPointsTotal, Items = refundResponse.Rewards }).ConfigureAwait(false);
      }

      return refundResponse;
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      return null;
    }
  }
  #endregion

  public Task<RewardSummaryItems> GetMyPointsRewardsItemsAsync(bool fromCache)
  {
    return fromCache ? GetMyPointsRewardsItemsLocalAsync() : GetMyPointsRewardsItemsRemoteAsync();
  }

  private Task<RewardSummaryItems> GetMyPointsRewardsItemsLocalAsync()
  {
    return this.TryReadObjectFromCacheAsync<RewardSummaryItems>("CachePointRewardItems");
  }

  /// <summary>
  /// A null API result is still written, replacing the previous cached summary.
  /// </summary>
  private async Task<RewardSummaryItems> GetMyPointsRewardsItemsRemoteAsync()
  {
    RewardSummaryItems myRewards = null;

    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      myRewards = await rewardsApi.GetMyPointsRewardsAsync().ConfigureAwait(false);
      myRewards?.Items?.ForEach(x => x.ImageUrl = GetAbsoluteUrlForImageResource(x.ImageUrl));

      await LocalCache.InsertObjectAsync("CachePointRewardItems", myRewards).ConfigureAwait(false);

      return myRewards;
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      return myRewards;
    }
  }

  /// <summary>
  /// The list starts empty, so a failure before the API call, such as no connection, returns an
  /// empty list rather than null. The fromCache read can still return null when nothing was stored.
  /// </summary>
  public async Task<List<RedeemedRewardPointMenuItem>> GetRedeemedPointsRewardsItemsAsync(
    int? count = null,
    int? maximumPoints = null,
    bool fromCache = false)
  {
    var redeemedRewards = new List<RedeemedRewardPointMenuItem>();

    try
    {
      if (fromCache)
      {
        redeemedRewards = 
          await this.TryReadObjectFromCacheAsync<List<RedeemedRewardPointMenuItem>>(RedeemedRewardPointMenuItemCacheKey)
          .ConfigureAwait(false);
        
        return redeemedRewards;
      }

      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      redeemedRewards = await rewardsApi.GetRedeemedPointsRewardsAsync(count, maximumPoints).ConfigureAwait(false);
      redeemedRewards?.ForEach(x => x.ImageUrl = GetAbsoluteUrlForImageResource(x.ImageUrl));

      // Only remote reads write this key; count and maximumPoints are not part of the key, so the
      // cache holds the last filtered list requested.
      await LocalCache.InsertObjectAsync(RedeemedRewardPointMenuItemCacheKey, redeemedRewards).ConfigureAwait(false);

      return redeemedRewards;
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      return redeemedRewards;
    }
  }

  /// <summary>
  /// The fetch yields default(T), so a missing key gives null for reference types, and any cache
  /// error is swallowed and also gives default.
  /// </summary>
  private async Task<T> TryReadObjectFromCacheAsync<T>(string key)
  {
    try
    {
      return await LocalCache.GetOrFetchObjectAsync(key, () => Task.FromResult(default(T))).ConfigureAwait(false);
    }
    catch
    {
      return default;
    }
  }

  /// <summary>
  /// Null or empty names become an empty string. Other names are resolved against
  /// AppSettings.FoodImageBaseUrl using System.Uri rules: an already absolute name is kept, and a
  /// base without a trailing slash loses its last segment.
  /// </summary>
  private string GetAbsoluteUrlForImageResource(string imageResource)
  {
    if (String.IsNullOrEmpty(imageResource))
    {
      return string.Empty;
    }

    var absoluteUri = new Uri(new Uri(AppSettings.FoodImageBaseUrl), imageResource);

    return absoluteUri.AbsoluteUri;
  }

  #region My Rewards

  /// <summary>
  /// The remote path has no try block, so a connectivity failure propagates to the caller.
  /// </summary>
  public async Task<List<AccountActivity>> GetMyRewardsAsync(bool fromCache,CancellationToken? cancellationToken = null)
  {
    List<AccountActivity> myRewards = null;

    if (fromCache)
    {
      myRewards = await GetMyRewardsLocalAsync().ConfigureAwait(false);
    }
    else
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);
      myRewards = await GetMyRewardsRemoteAsync(cancellationToken).ConfigureAwait(false);
    }

    return myRewards;
  }

  /// <summary>
  /// Call the api
  /// </summary>
  public async Task<RewardProgramDetail> GetProgramDetailAsync()
  {
    // The connectivity check comes before the cache lookup, so with no connection this throws even
    // when program detail is already cached.
    await ThrowIfNotConnectedAsync().ConfigureAwait(false);

    RewardProgramDetail result = null;
    
    try
    {
      // The remote call runs only when the key is missing. No expiry is given when the result is
      // stored, so a cached detail keeps being returned.
      result = await LocalCache.GetOrFetchObjectAsync("programdetail", async () => await GetProgramDetailRemoteAsync().ConfigureAwait(false)).ConfigureAwait(false);
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
    }

    return result;
  }
  #endregion

  /// <summary>
  /// Any failure, including no connection, falls back to the local read, which returns the built-in
  /// list when nothing is cached. This means a failed call never returns null.
  /// </summary>
  public async Task<List<RewardItem>> GetRewardItemsAsync()
  {
    List<RewardItem> result = null;
    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      result = await rewardsApi.GetRewardItemsAsync().ConfigureAwait(false);
      
      await InsertRewardItemsAsync(result).ConfigureAwait(false);
    }
    catch
    {
      result = await GetRewardItemsLocalAsync().ConfigureAwait(false);
    }

    return result;
}

  /// <summary>
  /// Unlike the overload above, errors are swallowed with no fallback. A failed remote read returns
  /// null unless the API had already answered before a later failure.
  /// </summary>
  public async Task<List<RewardItem>> GetRewardItemsAsync(bool fromCache)
  {
    List<RewardItem> result = null;
    try
    {
      // load from local cache if requested
      if (fromCache)
      {
        result = await GetRewardItemsLocalAsync().ConfigureAwait(false);
      }
      else
      {
        await ThrowIfNotConnectedAsync().ConfigureAwait(false);

        result = await rewardsApi.GetRewardItemsAsync().ConfigureAwait(false);

        await InsertRewardItemsAsync(result).ConfigureAwait(false);
      }
    }
    catch
    {

    }

    return result;
  }

  #region Loyalty Config

  /// <summary>
  /// Call the api
  /// </summary>
  public async Task<LoyaltyConfig> GetLoyaltyConfigAsync()
  {
    // Not cached; returns null after any failure.
    LoyaltyConfig loyaltyConfig = null;

    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      loyaltyConfig = await rewardsApi.GetLoyaltyConfigAsync().ConfigureAwait(false);
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
    }
    return loyaltyConfig;
  }
  #endregion

  #region Exclusive Rewards
  /// <summary>
  /// Same two-key scheme as GetRawPointsMenuItemsAsync, with its own ten-minute expiry.
  /// </summary>
  public async Task<List<ExclusiveRewardItem>> GetExclusiveRewardsAsync(bool fromCache)
  {
    if (fromCache)
    {
      return await this.TryReadObjectFromCacheAsync<List<ExclusiveRewardItem>>(
        "CacheLastExclusiveRewardsFetch").ConfigureAwait(false);
    }

    var exclusiveRewards =
      await this.TryReadObjectFromCacheAsync<List<ExclusiveRewardItem>>("CacheExclusiveRewards")
                .ConfigureAwait(false);

    // read last fetched fresh data from cache and return it
    if (exclusiveRewards != null)
    {
      await LocalCache.InsertObjectAsync("CacheLastExclusiveRewardsFetch", exclusiveRewards)
                      .ConfigureAwait(false);
      return exclusiveRewards;
    }

    // if cache is expired fetch fresh data from api
    await ThrowIfNotConnectedAsync().ConfigureAwait(false);

    try
    {
      var exclusiveRewardResponse = await rewardsApi.GetExclusiveRewardsAsync().ConfigureAwait(false);

      // A null response becomes an empty list, which is cached like real data, so until it expires
      // the API is not asked again.
      exclusiveRewards = exclusiveRewardResponse?.Items ?? [];

      await LocalCache.InsertObjectAsync("CacheLastExclusiveRewardsFetch", exclusiveRewards)
                      .ConfigureAwait(false);

      // save fresh fetched data to separate cache
      await LocalCache.InsertObjectAsync("CacheExclusiveRewards",
                                         exclusiveRewards,
                                         GetCalculatedOffsetFromTime(exclusiveRewardsCacheTTL)).ConfigureAwait(false);

      return exclusiveRewards;
    }
    catch
    {
      // error occurred while contacting api
      // return cached response, may be null and stop right here
      return exclusiveRewards;
    }
  }

  public async Task<ExclusiveRewardOrderResponse> SubmitExclusiveRewardOrderAsync(ExclusiveRewardOrderRequest exclusiveRewardOrderRequest)
  {
    ExclusiveRewardOrderResponse exclusiveRewardOrderResponse = null;

    try
    {
      await ThrowIfNotConnectedAsync().ConfigureAwait(false);

      exclusiveRewardOrderResponse = await rewardsApi.SubmitExclusiveRewardOrderAsync(exclusiveRewardOrderRequest).ConfigureAwait(false);

      // After a successful order, the stored exclusive reward data is cleared by writing null; a
      // failed order leaves it unchanged.
      await UpdateExclusiveRewardDataAsync(null);
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
    }

    return exclusiveRewardOrderResponse;
  }

  public async Task UpdateExclusiveRewardDataAsync(ExclusiveRewardData exclusiveRewardData)
  {
    await LocalCache.InsertObjectAsync(ExclusiveRewardDataCacheKey, exclusiveRewardData).ConfigureAwait(false);
  }

  public async Task<ExclusiveRewardData> GetCachedExclusiveRewardDataAsync()
  {
    // Null when nothing is stored; cache errors are not caught here.
    return await LocalCache.GetOrFetchObjectAsync(ExclusiveRewardDataCacheKey, () => Task.FromResult<ExclusiveRewardData>(null)).ConfigureAwait(false);
  }

  public async Task UpdateExclusiveRewardDeliveryAddressDataAsync(ExclusiveRewardDeliveryAddressData exclusiveRewardDeliveryAddressData)
  {
    await LocalCache.InsertObjectAsync(ExclusiveRewardDeliveryAddressDataCacheKey, exclusiveRewardDeliveryAddressData).ConfigureAwait(false);
  }

  public async Task<ExclusiveRewardDeliveryAddressData> GetCachedExclusiveRewardDeliveryAddressDataAsync()
  {
    // A missing key yields a new, empty address object, so callers get a non-null value.
    return await LocalCache.GetOrFetchObjectAsync(ExclusiveRewardDeliveryAddressDataCacheKey, () => Task.FromResult(new ExclusiveRewardDeliveryAddressData())).ConfigureAwait(false);
  }
  #endregion

  #region local cache
  /// <summary>
  /// An empty list is the fallback for a missing key, including after GetMyRewardsRemoteAsync
  /// invalidates it.
  /// </summary>
  private async Task<List<AccountActivity>> GetMyRewardsLocalAsync()
  {
    return await LocalCache.GetOrFetchObjectAsync("activerewards", () => Task.FromResult(new List<AccountActivity>())).ConfigureAwait(false);
  }

  private async Task<List<AccountActivity>> GetMyRewardsRemoteAsync(CancellationToken? cancellationToken = null)
  {
    await ThrowIfNotConnectedAsync().ConfigureAwait(false);

    List<AccountActivity> activeRewards = null;

    try
    {
      // The first failure is handled and the call is made once more outside any try, so a second
      // failure propagates to the caller.
      activeRewards = await rewardsApi.GetMyActiveRewardsAsync(cancellationToken).ConfigureAwait(false);
    }
    catch (Exception e)
    {
      await HandleApiExceptionAsync(e).ConfigureAwait(false);
      activeRewards = await rewardsApi.GetMyActiveRewardsAsync(cancellationToken).ConfigureAwait(false);
    }

    // A non-empty list replaces the cached rewards; null or empty removes the key, so later local
    // reads return an empty list rather than old rewards.
    if (activeRewards != null && activeRewards.Any())
    {
      await InsertRewardsAsync(activeRewards).ConfigureAwait(false);
    }
    else
    {
      await LocalCache.InvalidateObjectAsync<string>("activerewards").ConfigureAwait(false);
    }

    return activeRewards;
  }

  private async Task<RewardProgramDetail> GetProgramDetailRemoteAsync()
  {
    return await rewardsApi.GetProgramDetailAsync().ConfigureAwait(false);
  }

  private async Task InsertRewardsAsync(List<AccountActivity> activeRewards)
  {
    await LocalCache.InsertObjectAsync("activerewards", activeRewards).ConfigureAwait(false);    
  }

  /// <summary>
  /// Cache errors and a missing key both end in the built-in list below.
  /// </summary>
  private async Task<List<RewardItem>> GetRewardItemsLocalAsync()
  {
    List<RewardItem> results;

    try
    {
      results = await LocalCache.GetOrFetchObjectAsync("rewarditems", () => Task.FromResult<List<RewardItem>>(null)).ConfigureAwait(false);
    }
    catch
    {
      results = null;
    }

    if (results == null)
    {
      results = GetDefaultRewardItems();
    }

    return results;
  }

  /// <summary>
  /// Fixed entries returned when no reward items can be read from the cache; their image names are
  /// not passed through GetAbsoluteUrlForImageResource.
  /// </summary>
  private List<RewardItem> GetDefaultRewardItems()
  {
    var defaultList = new List<RewardItem>();

    defaultList.Add(new RewardItem
    {
      Id = 6,
      Name = "Small Shake",
      Detail = "16 oz",
      Slug = "reward-small-shake",
      ImageUrl = "ShakeTrio14.png",
      SortIndex = 1,
      ParentRecipeId = 6178,
      ChildRecipeIds = [6177]
    });

    defaultList.Add(new RewardItem
    {
      Id = 5,
      Name = "Medium Fry",
      Slug = "reward-medium-fry",
      ImageUrl = "FrenchFries25.png",
      SortIndex = 2,
      ParentRecipeId = 6176,
      ChildRecipeIds = [6175]
    });
    defaultList.Add(new RewardItem
    {
      Id = 3,
      Name = "Cinnamon Roll",
      Slug = "reward-cinnamon-roll",
      ImageUrl = "CinnamonRollMenuItem4.png",
      SortIndex = 3,
      ParentRecipeId = 697,
      ChildRecipeIds = [698]
    });
    defaultList.Add(new RewardItem
    {
      Id = 1,
      Name = "Honey Butter Chicken Biscuit",
      Detail = "11 pm - 11 am",
      Slug = "reward-honey-butter-chicken-biscuit",
      ImageUrl = "HoneyButterChickenBiscuit10.png",
      SortIndex = 4,
      ParentRecipeId = 343,
      ChildRecipeIds = [282]
    });
    defaultList.Add(new RewardItem
    {
      Id = 4,
      Name = "Any Flavor Taquito With Cheese",
      Detail = "11 pm - 11 am",
      Slug = "reward-taquito-with-cheese",
      ImageUrl = "TaquitoTrio13.png",
      SortIndex = 5,
      ParentRecipeId = 52,
      ChildRecipeIds = [411]
    });

    return defaultList;
  }

  /// <summary>
  /// Writes with no expiry; a null list from the API is stored as is.
  /// </summary>
  private async Task InsertRewardItemsAsync(List<RewardItem> rewardItems) 
  {
    await LocalCache.InsertObjectAsync("rewarditems", rewardItems).ConfigureAwait(false);
  }
  #endregion

  #region Helpers

  /// <summary>
  /// Turns a span into an absolute expiry from now in UTC; a UTC DateTime converts to a zero
  /// offset. For example, a ten-minute span gives the moment ten minutes after the call.
  /// </summary>
  private DateTimeOffset GetCalculatedOffsetFromTime(TimeSpan timeSpan)
  {
    return (DateTimeOffset)DateTime.UtcNow.Add(timeSpan);
  }
  #endregion
}
