/*
 * Fetches app content (settings, dashboard cards, FAQs, banners, order images and config, terms
 * text and contact-us categories) from IApplicationApi and keeps copies in LocalCache under fixed
 * string keys. Several kinds of content have a remote method that calls the API and writes the
 * cache, and a local method that reads the same key with a fallback delegate. A public method then
 * chooses between the two with a fromCache flag. The local readers see only what has already been
 * stored under their key. Failures go to HandleApiExceptionAsync or are swallowed in favour of a
 * fallback value, depending on the method.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.Services.RestApis;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Cache;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;
using Refit;

namespace OBDATEC.Mobile.CX.Maui.Services.Application
{
	public class ApplicationService : BaseService, IApplicationService
	{
		private readonly IApplicationApi applicationApi;

		public ApplicationService(IApplicationApi applicationApi)
		{
			this.applicationApi = applicationApi ?? throw new ArgumentNullException(nameof(applicationApi));
		}

		public async Task<IEnumerable<Setting>> GetSettingsAsync(string collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException(nameof(collection));
			}

			// Called outside the try, so anything it throws reaches the caller instead of
			// HandleApiExceptionAsync; the same placement recurs in the other methods.
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<Setting> result = null;
			try
			{
				// Cache key includes the collection, so each collection is cached separately.
				result = await LocalCache.GetOrFetchObjectAsync($"setting:{collection}", () => GetSettingsRemoteAsync(collection)).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				// If the handler returns without throwing, result is still null and null is
				// returned.
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return result;
		}

		/// <summary>
		/// fromCache reads the stored copy, which falls back to GetDefaultDashboardCards; otherwise
		/// a fresh API call also refreshes the cache.
		/// </summary>
		public async Task<DashboardCardResponse> GetDashboardCardsAsync(bool fromCache)
		{
			if (fromCache)
				return await GetDashboardCardsLocalAsync().ConfigureAwait(false);
			else
				return await GetDashboardCardsRemoteAsync().ConfigureAwait(false);

		}
		/// <summary>
		/// Fallback layout used when nothing is stored under "dashboard-cards": seven cards, two of
		/// them content cards with single-space text and a placeholder image whose width and height
		/// match the size in its file name.
		/// </summary>
		public DashboardCardResponse GetDefaultDashboardCards()
		{
			return new DashboardCardResponse
			{
				Cards = new List<CardItem>
				{
					new CardItem { CardType = CardType.Header, Audience = CardAudience.BrazeEligible },
					new CardItem { CardType = CardType.Braze, Audience = CardAudience.CxClassic },
					//Leaving this as a placeholder for the Content card in dashboard
					new CardItem
					{
						CardType = CardType.Content,
						Audience = CardAudience.BrazeEligible,
						ContentCardProperties = new ContentCardProperties
						{
							AnalyticsTag = "ContentCard-Placeholder",
							Title = " ",
							Body = " ",
							ImageUrl = "ContentCard-Placeholder-1436x712.png",
							ImageWidth = 1436,
							ImageHeight = 712,
							Buttons = new List<ContentCardButton>() { new ContentCardButton { Text = " " } }
						}
					},
					new CardItem
					{
						CardType = CardType.Content,
						Audience = CardAudience.BrazeEligible,
						ContentCardProperties = new ContentCardProperties
						{
							AnalyticsTag = "ContentCard-Placeholder",
							Title = " ",
							Body = " ",
							ImageUrl = "ContentCard-Placeholder-1436x712.png",
							ImageWidth = 1436,
							ImageHeight = 712,
							Buttons = new List<ContentCardButton>() { new ContentCardButton { Text = " " } }
						}
					},
					new CardItem { CardType = CardType.CarouselStores, Audience = CardAudience.CxReserved },
					new CardItem { CardType = CardType.CarouselOrderAgain, Audience = CardAudience.CxReserved },
					new CardItem { CardType = CardType.QuickLinks, Audience = CardAudience.CxClassic },
				}
			};
		}

		/// <summary>
		/// With fromCache the view models come straight from the "CacheFaqsCategoryItemViewModel"
		/// key, or an empty sequence if none is stored. Otherwise the FAQs are grouped by Category,
		/// one view model per group, and the result is cached before it is returned.
		/// </summary>
		public async Task<IEnumerable<FaqsCategoryItemViewModel>> GetFaqsCategoryItemViewModels(bool fromCache)
		{
			var faqs = await this.GetFaqsAsync(fromCache);
			if (fromCache)
			{
				return await
				LocalCache.GetOrFetchObjectAsync("CacheFaqsCategoryItemViewModel", () =>
				{
					return Task.FromResult(Enumerable.Empty<FaqsCategoryItemViewModel>());
				}).ConfigureAwait(false);
			}

			else if (faqs != null && !faqs.Any())
			{
				return null;
			}

			var faqsGroupped = faqs.GroupBy(x => x.Category);

			// Index of the last group, so only that group's view model is flagged; three
			// categories give 2, and only the third view model gets true.
			var forLastElement = faqsGroupped.Count() - 1;

			// Select is deferred, so the grouping and the view-model construction run again each
			// time faqsList is enumerated.
			var faqsList = faqsGroupped.Select(
				(x, index) =>
					{
						return new FaqsCategoryItemViewModel(x.Key, index == forLastElement, x);
					});

			await LocalCache.InsertObjectAsync<IEnumerable<FaqsCategoryItemViewModel>>("CacheFaqsCategoryItemViewModel", faqsList).ConfigureAwait(false);

			return faqsList;
		}

		public async Task<IEnumerable<Faq>> GetFaqsAsync(bool fromCache)
		{
			IEnumerable<Faq> faqs = null;

			if (fromCache)
			{
				faqs = await GetFaqsLocalAsync().ConfigureAwait(false);
			}
			else
			{
				faqs = await GetFaqsRemoteAsync().ConfigureAwait(false);
			}

			// ToList materialises the sequence, and a null result becomes an empty list, so
			// callers never receive null.
			return faqs?.ToList() ?? new List<Faq>();
		}

		public async Task<IEnumerable<Faq>> GetFaqsAsync()
		{
			IEnumerable<Faq> faqs = await GetFaqsLocalAsync().ConfigureAwait(false);

			// Reads the cache first; a null or empty cached list triggers a remote fetch, which
			// also rewrites the "faqs" key.
			if (faqs == null || !faqs.Any()) faqs = await GetFaqsRemoteAsync().ConfigureAwait(false);

			return faqs?.ToList() ?? new List<Faq>();
		}

		public async Task<IEnumerable<Setting>> GetPrimaryLinksAsync()
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<Setting> settings = null;
			try
			{
				// Stored under "primarycarousal" while the data comes from the
				// "defaultquicklinks1" collection, so this entry is separate from the
				// "setting:defaultquicklinks1" key that GetSettingsAsync would use.
				settings = await LocalCache.GetOrFetchObjectAsync("primarycarousal", () => GetSettingsRemoteAsync("defaultquicklinks1")).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return settings;
		}

		public async Task<IEnumerable<MobileImage>> GetMobilesImagesAsync(double latitude, double longitude, bool fromCache)
		{
			IEnumerable<MobileImage> mobileImages = null;
			// Every exception is swallowed here, including one from ThrowIfNotConnectedAsync in
			// the remote path, so the caller gets an empty sequence instead.
			try
			{
				if (fromCache)
					mobileImages = await GetMobileImagesLocalAsync().ConfigureAwait(false);
				else
					mobileImages = await GetMobileImagesRemoteAsync(latitude, longitude).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}

			return mobileImages ?? Enumerable.Empty<MobileImage>();
		}

		private async Task<IEnumerable<MobileImage>> GetMobileImagesLocalAsync()
		{
			// Returns what GetMobileImagesRemoteAsync stored under "homeBanner"; with nothing
			// stored, the delegate supplies an empty sequence.
			return await LocalCache.GetOrFetchObjectAsync("homeBanner", () => Task.FromResult(Enumerable.Empty<MobileImage>())).ConfigureAwait(false);
		}

		/// <summary>
		/// Used as the cache fetch delegate by GetSettingsAsync and GetPrimaryLinksAsync; after a
		/// handled API error it returns null.
		/// </summary>
		private async Task<IEnumerable<Setting>> GetSettingsRemoteAsync(string collection)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<Setting> settings = null;

			try
			{
				settings = await this.applicationApi.GetSettings(collection).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return settings;
		}

		private async Task<DashboardCardResponse> GetDashboardCardsRemoteAsync()
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			DashboardCardResponse response = null;
			try
			{
				response = await this.applicationApi.GetDashboardCards().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			// Only a non-null response overwrites "dashboard-cards", so a failed call leaves the
			// previous copy in place for GetDashboardCardsLocalAsync.
			if (response != null)
				await LocalCache.InsertObjectAsync("dashboard-cards", response).ConfigureAwait(false);

			return response;
		}
		private async Task<DashboardCardResponse> GetDashboardCardsLocalAsync()
		{
			return await LocalCache.GetOrFetchObjectAsync("dashboard-cards", () => Task.FromResult(GetDefaultDashboardCards())).ConfigureAwait(false);
		}

		private async Task<IEnumerable<Faq>> GetFaqsRemoteAsync()
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<Faq> faqs = null;
			try
			{
				faqs = await this.applicationApi.GetFaqs().ConfigureAwait(false);
				// The result is cached as soon as the call returns; if GetFaqs throws, the insert
				// is skipped and the previous "faqs" entry stays.
				await LocalCache.InsertObjectAsync("faqs", faqs).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return faqs;
		}

		private async Task<IEnumerable<Faq>> GetFaqsLocalAsync()
		{
			return await LocalCache.GetOrFetchObjectAsync("faqs", () => Task.FromResult(Enumerable.Empty<Faq>())).ConfigureAwait(false);
		}

		private async Task<IEnumerable<MobileImage>> GetMobileImagesRemoteAsync(double latitude, double longitude)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<MobileImage> mobileImage = null;
			try
			{
				mobileImage = await this.applicationApi.GetMobileImages(latitude, longitude).ConfigureAwait(false);

			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			// As with the dashboard, a failed call leaves the previous "homeBanner" entry in
			// place.
			if (mobileImage != null)
				await LocalCache.InsertObjectAsync("homeBanner", mobileImage).ConfigureAwait(false);

			return mobileImage;
		}

		public async Task<string> GetTermsContentAsync(string contentSlug)
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			// Starts as an empty string, so a handled failure returns "" rather than null.
			string content = string.Empty;
			try
			{
				content = await this.applicationApi.GetTermsContent(contentSlug).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return content;
		}

		public async Task<IEnumerable<OrderStatusImage>> GetOrderStatusImagesAsync()
		{
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);

			IEnumerable<OrderStatusImage> orderStatusImages = null;
			try
			{
				// The API is called only through this delegate, and the entry under
				// "orderStatusContent" is given an expiry 24 hours ahead.
				orderStatusImages = await LocalCache.GetOrFetchObjectAsync("orderStatusContent", async () =>
				{
					return await applicationApi.GetOrderStatusImages().ConfigureAwait(false);
				},DateTimeOffset.Now.Add(TimeSpan.FromHours(24))).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return orderStatusImages;
		}


		public async Task<IEnumerable<MobileImage>> GetOrderBannerLocalAsync()
		{
			return await LocalCache.GetOrFetchObjectAsync("orderBanner", () => Task.FromResult(Enumerable.Empty<MobileImage>())).ConfigureAwait(false);
		}

		public async Task<IEnumerable<MobileImage>> GetOrderBannerRemoteAsync()
		{
			IEnumerable<MobileImage> mobileImages = null;
			try
			{
				mobileImages = await applicationApi.GetOrderBanner().ConfigureAwait(false);
				// 168 hours is seven days; STG and DEV use 1 hour so that banner changes show up
				// sooner while testing.
				int refreshHours = 168;
				
				if (AppSettings.Environment == ConfigurationEnvironment.STG || AppSettings.Environment == ConfigurationEnvironment.DEV)
					refreshHours = 1;

				await LocalCache.InsertObjectAsync("orderBanner", mobileImages, DateTimeOffset.Now.AddHours(refreshHours)).ConfigureAwait(false);

			}
			catch (Exception)
			{
				// On any failure, including the API call, the last stored banner is returned, or
				// an empty sequence if none is stored.
				mobileImages = await LocalCache.GetOrFetchObjectAsync("orderBanner", () => Task.FromResult(Enumerable.Empty<MobileImage>())).ConfigureAwait(false);
			}

			return mobileImages ?? Enumerable.Empty<MobileImage>();
		}

		public async Task<OrderConfig> GetOrderConfigAsync()
		{
			OrderConfig orderConfig = null;
			try
			{
				orderConfig = await LocalCache.GetOrFetchObjectAsync("orderPrepTimeConfigV2", async () =>
				{
					return await applicationApi.GetOrderConfig().ConfigureAwait(false);
				},DateTimeOffset.Now.Add(TimeSpan.FromHours(24))).ConfigureAwait(false);
			}
			catch (Exception)
			{
				// Used when reading or fetching throws; this fallback is not written to the cache
				// here.
				orderConfig = new OrderConfig { ScheduleInterval = 3 };
			}

			return orderConfig;
		}

		public static string SubmitFeedbackFilename { get; set; }

		/// <summary>
		/// file is optional; when present it is sent as a byte-array part named image.jpg. After
		/// HandleApiExceptionAsync runs, the upload is sent once more with the same parts, and an
		/// exception from that second attempt reaches the caller.
		/// </summary>
		public async Task<FeedbackResponse> SubmitFeedback(byte[] file, string data)
		{
			FeedbackResponse response = null;
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			ByteArrayPart filePart = null;
			if (file != null)
				filePart = new ByteArrayPart(file, $"image.jpg");

			try
			{
				response = await applicationApi.UploadData(filePart, data).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
				response = await applicationApi.UploadData(filePart, data).ConfigureAwait(false);
			}

			return response;
		}

		public async Task CacheDateTimeAsync(string key, DateTime? dateTime)
		{
			// Stored as the default, culture-dependent ToString text, and null is stored when
			// there is no value; GetCacheDateTimeAsync parses it back with the same culture rules.
			string strDateTime = dateTime.HasValue ? dateTime.Value.ToString() : null;
			await LocalCache.InsertObjectAsync(key, strDateTime).ConfigureAwait(false);
		}

		public async Task<DateTime?> GetCacheDateTimeAsync(string key)
		{
			string strDateTime = await LocalCache.GetOrFetchObjectAsync(key, () => Task.FromResult(string.Empty)).ConfigureAwait(false);
			// Null, empty or unparsable text, including the empty-string fallback for a missing
			// key, all give null.
			if (!string.IsNullOrEmpty(strDateTime) && DateTime.TryParse(strDateTime, out DateTime dateTime)) return dateTime;
			return null;
		}

		public async Task<List<ContactUsProblemCategory>> GetContactUsProblemCategoriesAsync(bool fromCache = true)
		{
			if (fromCache)
				return await GetContactUsProblemCategoriesLocalAsync().ConfigureAwait(false);

			return await GetContactUsProblemCategoriesRemoteAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// A category list is returned and cached only when it has at least one entry; an empty or
		/// missing list returns null and leaves the cache untouched.
		/// </summary>
		private async Task<List<ContactUsProblemCategory>> GetContactUsProblemCategoriesRemoteAsync()
		{
			List<ContactUsProblemCategory> problemCategories = null;
			await ThrowIfNotConnectedAsync().ConfigureAwait(false);
			try
			{
				var feedbackValues = await applicationApi.GetContactUsProblemCategories().ConfigureAwait(false);
				if (feedbackValues != null && feedbackValues.ProblemCategories != null && feedbackValues.ProblemCategories.Count() > 0)
				{
					problemCategories = feedbackValues.ProblemCategories.ToList();
					await LocalCache.InsertObjectAsync("contact-us-problem-categories", problemCategories).ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				await HandleApiExceptionAsync(e).ConfigureAwait(false);
			}

			return problemCategories;
		}

		private async Task<List<ContactUsProblemCategory>> GetContactUsProblemCategoriesLocalAsync()
		{
			// The remote method is the fetch delegate, so a cache miss performs the API call along
			// with its ThrowIfNotConnectedAsync check.
			return await LocalCache.GetOrFetchObjectAsync("contact-us-problem-categories", GetContactUsProblemCategoriesRemoteAsync).ConfigureAwait(false);
		}

		/// <summary>
		/// An empty list is returned when nothing is stored; UpdateBrazeCardItemsCachedAsync writes
		/// the same "BrazeCardItem" key.
		/// </summary>
		public async Task<List<BrazeCardItem>> GetCachedBrazeCardItemsAsync() =>
			await LocalCache.GetOrFetchObjectAsync("BrazeCardItem", () => Task.FromResult(
				new List<BrazeCardItem> { })).ConfigureAwait(false);

		public async Task UpdateBrazeCardItemsCachedAsync(List<BrazeCardItem> brazeCardItem)
		{
			await LocalCache.InsertObjectAsync("BrazeCardItem", brazeCardItem).ConfigureAwait(false);
		}
	}
}
