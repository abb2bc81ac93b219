/*
 * Fetches one marketing image, sending name as a query parameter.
 */
using System.Threading.Tasks;
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface IHomeBannerApi
{
	[Get("/application/marketing_images")]
	Task<MobileImage> GetHomeBanner(string name);
}
