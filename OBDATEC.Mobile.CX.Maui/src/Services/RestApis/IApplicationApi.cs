/*
 * Describes application-wide content endpoints, such as settings collections, FAQs, images, order
 * configuration and feedback upload, as a Refit interface; only the feedback upload sends an
 * Authorization header.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Dtos.Home;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface IApplicationApi
{
	/// <summary>
	/// GetSettings and GetHomeLinks hit the same route and return the same type; only the method
	/// name differs.
	/// </summary>
	[Get("/application/settings/{collection}")]
	Task<IEnumerable<Setting>> GetSettings(string collection);

    [Get("/application/settings/{collection}/items/{slug}")]
    Task<Setting> GetSetting(string collection, string slug);

    [Get("/application/faqs")]
	Task<IEnumerable<Faq>> GetFaqs();

	/// <summary>
	/// The version query value is fixed in the route, so every call requests version 3.
	/// </summary>
	[Get("/application/dashboard-cards?version=3")]
	Task<DashboardCardResponse> GetDashboardCards();

	[Get("/application/settings/{collection}")]
	Task<IEnumerable<Setting>> GetHomeLinks(string collection);

	[Get("/application/marketing_images")]
	Task<IEnumerable<MobileImage>> GetMobileImages(double lat, double lng);

	[Get("/application/content/{slug}")]
	Task<string> GetTermsContent(string slug);

	[Get("/application/start_order_images")]
	Task<IEnumerable<MobileImage>> GetOrderBanner();

	[Get("/application/order_status_contents")]
	Task<IEnumerable<OrderStatusImage>> GetOrderStatusImages();

	[Get("/application/order_config")]
	Task<OrderConfig> GetOrderConfig();

	[Get("/application/feedback-values")]
	Task<FeedbackValues> GetContactUsProblemCategories();

	/// <summary>
	/// [Multipart] sends the file bytes and the data string as separate parts of one form request.
	/// </summary>
	[Multipart]
	[Post("/application/feedbacks")]
	[Headers("Authorization: Bearer")]
	Task<FeedbackResponse> UploadData(ByteArrayPart file, string data);
}
