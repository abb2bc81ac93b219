/*
 * Declares content and settings lookups: settings by collection, FAQs, dashboard cards, images,
 * terms text and order configuration, along with feedback upload, problem categories and card
 * items. Several reads take a fromCache flag, banner images come from separate remote and local
 * calls, and a pair of methods stores and reads a nullable timestamp under a string key.
 */
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;
using OBDATEC.Mobile.CX.Maui.ViewModels.CustomerSupport.Templates;

namespace OBDATEC.Mobile.CX.Maui.Services.Application;

public interface IApplicationService
{
    Task<IEnumerable<Setting>> GetSettingsAsync(string collection);
    Task<IEnumerable<FaqsCategoryItemViewModel>> GetFaqsCategoryItemViewModels(bool fromCache);
    Task<IEnumerable<Faq>> GetFaqsAsync(bool fromCache);
    Task<DashboardCardResponse> GetDashboardCardsAsync(bool fromCache);
    Task<IEnumerable<Faq>> GetFaqsAsync();
    Task<IEnumerable<Setting>> GetPrimaryLinksAsync();
    Task<IEnumerable<MobileImage>> GetMobilesImagesAsync(double latitude, double longitude, bool fromCache);
    Task<string> GetTermsContentAsync(string contentSlug);
    Task<IEnumerable<OrderStatusImage>> GetOrderStatusImagesAsync();
    Task<IEnumerable<MobileImage>> GetOrderBannerRemoteAsync();
    Task<IEnumerable<MobileImage>> GetOrderBannerLocalAsync();
    Task<OrderConfig> GetOrderConfigAsync();
    /// <summary>
    /// Takes the file as a byte array and the data that goes with it as one string.
    /// </summary>
    Task<FeedbackResponse> SubmitFeedback(byte[] file, string data);
    Task CacheDateTimeAsync(string key, DateTime? dateTime);
    Task<DateTime?> GetCacheDateTimeAsync(string key);
    /// <summary>
    /// fromCache defaults to true here, unlike the other fromCache parameters, which callers must
    /// pass.
    /// </summary>
    Task<List<ContactUsProblemCategory>> GetContactUsProblemCategoriesAsync(bool fromCache = true);
    Task<List<BrazeCardItem>> GetCachedBrazeCardItemsAsync();
    Task UpdateBrazeCardItemsCachedAsync(List<BrazeCardItem> brazeCardItem);
}
