using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Order;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class LocationExtensions
    {
        /// <summary>
        /// The location as a unit location, with the app's security context and pickup times.
        /// </summary>
        public static IUnitLocationService GetUnitLocationService(this Dtos.Location location)
        {
            var unitLocationService = new UnitLocationService(ServicesProvider.GetProvider<ISecurityContextProvider>(), ServicesProvider.GetProvider<IPickupTimeService>());
            unitLocationService.SetLocation(location);
            return unitLocationService;
        }
    }
}
