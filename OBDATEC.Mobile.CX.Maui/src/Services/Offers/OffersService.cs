/*
 * Fetches a user's offers and physical-coupon settings from a remote API and keeps copies in local
 * storage and in memory so that reads can fall back when offline or when a request fails. Offer
 * lists are read either from the API or from the local cache, and each successful remote list
 * fetch writes the list plus every single offer, keyed by coupon code and by id, into local
 * storage. A static in-memory dictionary cache, shared by all instances, holds recent offers by
 * id, and `GetOfferByIdAsync(int)` fills it from a remote list fetch. Physical-coupon settings are
 * resolved through memory, local cache, remote and then built-in defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos;
using Refit;
using System.Net;
using OBDATEC.Mobile.CX.Dtos.Offers;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Util;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;

namespace OBDATEC.Mobile.CX.Maui.Services.Offers
{
    public class OffersService : BaseService, IOffersService
    {
        /// <summary>
        /// Static, so every instance shares it; entries live five minutes from insertion, since use
        /// does not extend them, and at most two are held.
        /// </summary>
        static AsyncDictionaryCache<int, Offer> offerCache =
            new AsyncDictionaryCache<int, Offer>(
            new AsyncDictionaryCacheSettings
            {
                ExpiredItemRemovalEnabled = true,
                ExtendExpirationOnUse = false,
                TimeToLive = TimeSpan.FromMinutes(5),
                MaxEntries = 2
            });

        /// <summary>
        /// Set once settings resolve to a non-null value and never cleared here, so later calls
        /// reuse it for the life of the process.
        /// </summary>
        static PhysicalCouponSettings cachedCouponSettings = null;

        IOffersApi offersApi;

        public OffersService(IOffersApi offersApi)
        {
            this.offersApi = offersApi;
        }

        public async Task<List<Offer>> GetMyOffersAsync()
        {
            List<Offer> offers = null;

            // Any failure, including being offline, falls back to the locally cached list without
            // redeemed offers.
            try
            {
                await ThrowIfNotConnectedAsync().ConfigureAwait(false);
                offers = await GetMyOffersAsync(false).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // A failure in this cache read is not caught and reaches the caller.
                offers = await GetMyOffersAsync(true).ConfigureAwait(false);
            }

            return offers;
        }

        public Task<List<Offer>> GetMyOffersAsync(bool fromCache)
        {
            return GetMyOffersAsync(fromCache, false);
        }

        public Task<List<Offer>> GetMyOffersAsync(bool fromCache, bool includeRedeemed)
        {
            return GetMyOffersInternalAsync(fromCache, includeRedeemed);
        }

        /// <summary>
        /// The local path never contacts the API, and the remote path throws when not connected.
        /// </summary>
        private async Task<List<Offer>> GetMyOffersInternalAsync(bool fromCache, bool includeRedeemed)
        {
            List<Offer> offers = null;

            if(fromCache)
            {
                offers = await GetMyOffersLocalAsync(includeRedeemed).ConfigureAwait(false);
            }
            else
            {
                offers = await GetMyOffersRemoteAsync(includeRedeemed).ConfigureAwait(false);
            }

            return offers;
        }

        private async Task<List<Offer>> GetMockOffersAsync(bool fromCache)
        {
            // Each listed code is fetched on its own, and `OnlineOnly` is then set on codes 2001
            // and 2002 only.
            var couponCodes = new string[]
            {
                "2001",
                "2002",
                "2003",
                "2004",
                "2005",
                "2006",
                "2007",
                "2018",
                "2020",
            };

            var result = await GetMockOffersAsync(couponCodes, fromCache);

            foreach (var mockOffer in result)
            {
                switch (mockOffer.CouponCode)
                {
                    case "2001":
                    case "2002":
                        mockOffer.OnlineOnly = true;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }

        private async Task<List<Offer>> GetMockOffersAsync(string[] couponCodes, bool fromCache)
        {
            var offers = new List<Offer>();

            // Codes whose fetch fails or returns null are left out, so the result can be shorter
            // than the list or empty.
            foreach (var couponCode in couponCodes)
            {
                try
                {
                    var offer = await GetOfferAsync(couponCode, fromCache);
                    if (offer != null)
                    {
                        offers.Add(offer);
                    }
                }
                catch
                {
                    // failed to get mock offer - doesn't matter
                }
            }

            return offers;
        }

        public Task<Offer> GetOfferByIdAsync(int offerId)
        {
            // On a miss, the value factory downloads the full list without redeemed offers and
            // picks the matching id, so an offer that is only in the redeemed list is not found
            // this way.
            return offerCache.GetOrAddAsync(
                offerId,
                o =>
                {
                    return GetOfferByIdAsync(o, false);
                });
        }

        public async Task<Offer> GetOfferByIdAsync(int offerId, bool fromCache)
        {
            // The cache path reads the per-id entry written by `InsertOfferToCacheAsync`, which
            // exists only after an earlier remote fetch of that offer.
            if (fromCache)
            {
                return await GetOfferWithIdFromCacheAsync(offerId);
            }
            else
            {
                var offers = await GetMyOffersAsync(fromCache);
                return offers.FirstOrDefault(o => o.Id == offerId);
            }
        }

        private async Task<List<Offer>> GetMyOffersLocalAsync(bool includeRedeemed)
        {
            // When nothing is stored under the key, the fetch function supplies an empty list
            // rather than null.
            return await LocalCache.GetOrFetchObjectAsync(
                GetOffersCacheKey(includeRedeemed),
                () => Task.FromResult(new List<Offer>())).ConfigureAwait(false);
        }

        private async Task<List<Offer>> GetMyOffersRemoteAsync(bool includeRedeemed)
        {
            await ThrowIfNotConnectedAsync().ConfigureAwait(false);
            List<Offer> offers = null;

            try
            {
                offers = await offersApi.GetMyOffersAsync(includeRedeemed).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A 404 means the user has no offers, so an empty list returns before any cache is
                // touched, leaving earlier local entries in place.
                if (ex is ApiException httpEx
                    && httpEx.StatusCode == HttpStatusCode.NotFound)
                {
                    return new List<Offer>();
                }

                // After the shared handler runs, the request is retried once, and a second failure
                // propagates to the caller.
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                offers = await offersApi.GetMyOffersAsync(includeRedeemed).ConfigureAwait(false);
            }

            // Only a non-empty result refreshes the caches, and a null or empty one removes the
            // stored list.
            if(offers != null && offers.Any())
            {
                // make sure we update offerCache with changes
                foreach (Offer offer in offers)
                {
                    // Both factories return the freshly fetched offer, so an existing in-memory
                    // entry is replaced rather than kept.
                    await offerCache.AddOrUpdateAsync(
                        offer.Id,
                        i => Task.FromResult(offer),
                        (j, o) => Task.FromResult(offer));
                }

                await InsertOffersToCacheAsync(offers, includeRedeemed).ConfigureAwait(false);
            }
            else
            {
                // After removal, `GetMyOffersLocalAsync` for the same flag falls back to its
                // empty-list fetch function.
                await LocalCache.InvalidateObjectAsync<List<Offer>>(GetOffersCacheKey(includeRedeemed)).ConfigureAwait(false);
            }


            return offers;
        }

        private string GetOffersCacheKey(bool includeRedeemed)
        {
            // Separate keys keep the list with redeemed offers and the list without them from
            // overwriting each other.
            return includeRedeemed ? "offersIncludeRedeemed" : "offers";
        }

        public async Task<Offer> GetOfferAsync(string couponCode, bool fromCache)
        {
            if(fromCache)
            {
                return await GetOfferWithCouponFromCacheAsync(couponCode);
            }

            await ThrowIfNotConnectedAsync().ConfigureAwait(false);
            Offer offer = null;

            try
            {
                // The first failure of any kind triggers one retry, and an exception from the
                // retry reaches the caller.
                offer = await offersApi.GetOfferAsync(couponCode).ConfigureAwait(false);
            }
            catch
            {
                offer = await offersApi.GetOfferAsync(couponCode).ConfigureAwait(false);
            }

            // A fetched offer is stored under both its coupon and id keys, so later cache reads by
            // either succeed.
            if(offer != null)
            {
                await InsertOfferToCacheAsync(offer).ConfigureAwait(false);
            }

            return offer;
        }

        private async Task InsertOffersToCacheAsync(List<Offer> offers, bool includeRedeemed)
        {
            await LocalCache.InsertObjectAsync(GetOffersCacheKey(includeRedeemed), offers).ConfigureAwait(false);

            // Storing each offer on its own lets coupon-code and id lookups be served from the
            // cache after a single list download.
            foreach (var offer in offers)
            {
                await InsertOfferToCacheAsync(offer);
            }
        }

        public async Task<Offer> GetOfferWithCouponFromCacheAsync(string couponCode)
        {
            var key = OfferWithCouponCodeKey(couponCode);
            // Returns null when nothing is cached under the key, for example a coupon never
            // fetched remotely.
            return await LocalCache.GetOrFetchObjectAsync(
                key,
                () => Task.FromResult<Offer>(null)).ConfigureAwait(false);
        }

        public async Task<Offer> GetOfferWithIdFromCacheAsync(int offerId)
        {
            var key = OfferWithIdKey(offerId);
            return await LocalCache.GetOrFetchObjectAsync(
                key,
                () => Task.FromResult<Offer>(null)).ConfigureAwait(false);
        }


        private async Task<bool> InsertOfferToCacheAsync(Offer offer)
        {
            // Returning false for null lets callers skip the insert, and neither key is written in
            // that case.
            if (offer == null)
            {
                return false;
            }

            var couponKey = OfferWithCouponCodeKey(offer.CouponCode);
            // The expiry is the offer's `ValidTo` converted to `DateTimeOffset`, so each cached
            // entry lasts until the offer itself ends.
            await LocalCache.InsertObjectAsync(
                couponKey,
                offer, 
                (DateTimeOffset?)(DateTimeOffset)offer.ValidTo).ConfigureAwait(false);

            // The same offer object is stored again under its id key with the same expiry.
            var idKey = OfferWithIdKey(offer.Id);
            await LocalCache.InsertObjectAsync(
                idKey,
                offer, 
                (DateTimeOffset?)(DateTimeOffset)offer.ValidTo).ConfigureAwait(false);

            return true;
        }

        private string OfferWithCouponCodeKey(string couponCode)
        {
            return $"offerswithcoupon-{couponCode}";
        }

        private string OfferWithIdKey(int offerId)
        {
            return $"offerswithid-{offerId}";
        }

        public async Task SendUserOfferForPhysicalCouponAsync(PhysicalCouponRequest physicalCouponRequest)
        {
            await ThrowIfNotConnectedAsync().ConfigureAwait(false);
            try
            {
                // Errors go to the shared API exception handler rather than straight back to the
                // caller.
                await offersApi.SendUserOfferForPhysicalCouponAsync(physicalCouponRequest).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Resolution order is memory, local cache, remote, then defaults. For example, a first
        /// launch offline with an empty cache yields the defaults, which are then held in memory,
        /// so later calls in that process do not try the API.
        /// </summary>
        public async Task<PhysicalCouponSettings> GetPhysicalCouponSettingsAsync()
        {
            var settings = cachedCouponSettings;
            if (settings == null)
            {
                settings = await GetPhysicalCouponSettingsLocalAsync().ConfigureAwait(false);
            }

            if(settings == null)
            {
                settings = await GetPhysicalCouponSettingsRemoteAsync().ConfigureAwait(false);
            }

            if(settings == null)
            {
                settings = PhysicalCouponSettings.DefaultSettings;
            }

            cachedCouponSettings = settings;
            return settings;
        }

        private async Task<PhysicalCouponSettings> GetPhysicalCouponSettingsRemoteAsync()
        {
            // When offline this returns null, so the fallback to defaults in
            // GetPhysicalCouponSettingsAsync runs in that case.
            try
            {
                await ThrowIfNotConnectedAsync().ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
            try
            {
                var packageCouponSetting = await offersApi.GetPhysicalCouponSettings().ConfigureAwait(false);
                // Stored for one day under the same key that `GetPhysicalCouponSettingsLocalAsync`
                // reads.
                await LocalCache.InsertObjectAsync(
                    "physicalcouponsettings", 
                    packageCouponSetting,
                    TimeSpan.FromDays(1)).ConfigureAwait(false);

                return packageCouponSetting;
            }
            catch (Exception ex)
            {
                // After the shared handler runs, null is returned so the caller falls through to
                // the defaults.
                await HandleApiExceptionAsync(ex).ConfigureAwait(false);
                return null;
            }
        }

        private async Task<PhysicalCouponSettings> GetPhysicalCouponSettingsLocalAsync()
        {
            // Null when nothing valid is stored, which sends the caller on to the remote fetch.
            return await LocalCache.GetOrFetchObjectAsync(
                "physicalcouponsettings",
                () => Task.FromResult<PhysicalCouponSettings>(null)).ConfigureAwait(false);
        }
    }
}
