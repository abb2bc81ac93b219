/*
 * Wraps a gift card REST API and a local cache behind one service that view models can call. Two
 * methods build selection lists for amounts and hours locally, with no network call, and store
 * each list in the cache under a key made from its arguments. The feature configuration is loaded
 * from the API or the cache, reshaped only when it comes from the API, and written back to the
 * cache, so a later cache read gets the reshaped copy. Every API-backed method checks connectivity
 * first and then, on an exception, passes it to the base class handler and calls itself again with
 * the same arguments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using System.Linq;

namespace OBDATEC.Mobile.CX.Maui.Services.VirtualGiftCard
{
	public class VirtualGiftCardService : BaseService, IVirtualGiftCardService
	{
		/// <summary>
		/// nameof makes each key's string value equal to the constant's own name; list methods
		/// append their arguments so each distinct range gets its own cache entry.
		/// </summary>
		private const string VirtualGiftCardAmountsCacheKey = nameof(VirtualGiftCardAmountsCacheKey);
		private const string VirtualGiftCardHoursCacheKey = nameof(VirtualGiftCardHoursCacheKey);
		private const string VirtualGiftCardTimeZonesCacheKey = nameof(VirtualGiftCardTimeZonesCacheKey);
		private const string VirtualGiftCardFeatureConfigurationCacheKey = nameof(VirtualGiftCardFeatureConfigurationCacheKey);

		/// <summary>
		/// The REST client comes in through the constructor and is used only by the API-backed
		/// methods below.
		/// </summary>
		readonly IVirtualGiftCardApi virtualGiftCardApi;

		public VirtualGiftCardService(IVirtualGiftCardApi virtualGiftCardApi)
		{
			this.virtualGiftCardApi = virtualGiftCardApi;
		}

		public async Task<List<VirtualGiftCardItem<decimal>>> GetAmountsAsync(int start, int end, int interval)
		{
			// Negative starts, reversed ranges and zero or negative steps return null before any
			// cache access.
			if (start < 0 || end < start || interval < 1)
			{
				return null;
			}
			var key = $"{VirtualGiftCardAmountsCacheKey}-{start}-{end}-{interval}";

			// The fetch delegate yields an empty list, so a cache miss leads into the build branch
			// below.
			var amounts = await LocalCache.GetOrFetchObjectAsync(key, () => Task.FromResult(new List<VirtualGiftCardItem<decimal>>())).ConfigureAwait(false);

			if (amounts == null || !amounts.Any())
			{
				// The range is inclusive at both ends: start 10, end 50, interval 20 gives 10, 30
				// and 50.
				for (int i = start; i <= end; i += interval)
				{
					amounts.Add(new VirtualGiftCardItem<decimal>
					{
						Value = i,
						DisplayItem = i.ToString("C")
					});
				}
				await LocalCache.InsertObjectAsync(key, amounts).ConfigureAwait(false);
			}
			return amounts;
		}

		public async Task<List<VirtualGiftCardItem<int>>> GetHoursAsync(int startHour = 0, int endHour = 23, int step = 1)
		{
			var key = $"{VirtualGiftCardAmountsCacheKey}-{startHour}-{endHour}-{step}";

			var hours = await LocalCache.GetOrFetchObjectAsync(key, () => Task.FromResult(new List<VirtualGiftCardItem<int>>())).ConfigureAwait(false);

			if (hours == null || !hours.Any())
			{
				// Hours outside 0 to 23 make the DateTime constructor throw
				// ArgumentOutOfRangeException; only the time part of these dates is used.
				var start = new DateTime(1, 1, 1, startHour, 0, 0);
				var end = new DateTime(1, 1, 1, endHour, 0, 0);

				// With 0, 23 and step 1 this yields 24 items; adding one hour to 23:00 rolls over
				// to the next day, which is later than end, so the loop stops.
				while (start <= end)
				{
					hours.Add(new VirtualGiftCardItem<int>()
					{
						Value = start.Hour,
						DisplayItem = start.ToString("hh:mm tt")
					});
					start = start.AddHours(step);
				}

				await LocalCache.InsertObjectAsync(key, hours).ConfigureAwait(false);
			}

			return hours;
		}

		public async Task<FeatureConfiguration> GetFeatureConfigurationAsync(bool fromCache)
		{
			// Connectivity is checked before the try block, so its exception is not routed to the
			// handler or retried.
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			FeatureConfiguration result = null;

			try
			{
				if (fromCache)
				{
					result = await LocalCache.GetOrFetchObjectAsync(VirtualGiftCardFeatureConfigurationCacheKey, () => Task.FromResult(new FeatureConfiguration()))
						.ConfigureAwait(false);
				}
				else
				{
					result = await virtualGiftCardApi.GetFeatureConfigurationAsync().ConfigureAwait(false);
				}

				// Card image URLs from the API are joined to the app's image base URL, so each Url
				// becomes base plus its stored value; the cached copy has them joined already.
				if (!fromCache && result?.CardImages is { Count: > 0 })
				{
					var apiBaseImageUrl = AppSettings.ImageBaseUrl;

					for (int i = 0; i < result.CardImages.Count; i++)
					{
						var imageUrl = $"{apiBaseImageUrl}{result?.CardImages[i].Url}";
						result.CardImages[i].Url = imageUrl;
					}
				}

				if (!fromCache && result?.TimeZones is { Count: > 0 })
				{
					for (int i = 0; i < result.TimeZones.Count; i++)
					{
						// Each description gets its abbreviation appended in parentheses, for
						// example "Eastern (EST)".
						var description = $"{result?.TimeZones[i].Description} ({result?.TimeZones[i].Abbreviation})";

						result.TimeZones[i].Description = description;
					}
				}

				// Both paths write the result back, so a cache read also refreshes the stored
				// copy.
				await LocalCache.InsertObjectAsync(VirtualGiftCardFeatureConfigurationCacheKey, result).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				// The retry calls this method again with the same flag, so it returns only once a
				// call succeeds or an exception escapes the handler or the connectivity check.
				result = await GetFeatureConfigurationAsync(fromCache).ConfigureAwait(false);
			}

			return result;
		}

		public async Task<PurchaseResponse> PurchaseGiftCardAsync(PurchaseRequest purchaseRequest)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			PurchaseResponse response = null;

			try
			{
				response = await virtualGiftCardApi.PurchaseGiftCardAsync(purchaseRequest).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				// The retry sends the same PurchaseRequest instance again.
				response = await PurchaseGiftCardAsync(purchaseRequest).ConfigureAwait(false);
			}

			return response;
		}

		public async Task<BalanceInquiryResponse> CheckBalanceAsync(Guid guid)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			BalanceInquiryResponse result = null;

			try
			{
				result = await virtualGiftCardApi.CheckBalanceAsync(guid).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				// Balance, transfer, refund and validate retry the same way, reusing the Guid and
				// request they were given.
				result = await CheckBalanceAsync(guid).ConfigureAwait(false);
			}

			return result;
		}

		public async Task<TransactionResponse> TransferAmountAsync(Guid guid, TransferBalanceRequest transferRequest)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			TransactionResponse result = null;

			try
			{
				result = await virtualGiftCardApi.TransferAmountAsync(guid, transferRequest).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				result = await TransferAmountAsync(guid, transferRequest).ConfigureAwait(false);
			}

			return result;
		}

		public async Task<TransactionResponse> RefundAsync(Guid guid)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			TransactionResponse result = null;

			try
			{
				result = await virtualGiftCardApi.RefundAsync(guid).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				result = await RefundAsync(guid).ConfigureAwait(false);
			}

			return result;
		}

		public async Task<ValidateResponse> ValidateAsync(ValidateRequest validateRequest)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			ValidateResponse response = null;

			try
			{
				response = await virtualGiftCardApi.ValidateAsync(validateRequest).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				await HandleApiExceptionAsync(ex).ConfigureAwait(false);
				response = await ValidateAsync(validateRequest).ConfigureAwait(false);
			}

			return response;
		}
	}
}
