/*
 * collection has no route placeholder, so Refit sends it as a query parameter.
 */
using Refit;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.RestApis;

public interface ICarousalApi
{
	[Get("/application/settings")]
	Task<List<Setting>> GetCarousal(string collection);
}
