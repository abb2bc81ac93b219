using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.OneTrust;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels
{
    /// <summary>
    /// The app's start: the data a launch restores (consent settings, Radar, the cart, the signed-in user)
    /// and, through the base, the version check.
    /// </summary>
    public partial class AppViewModel : BaseViewModel
    {
        private readonly IAccountService accountService;
        private readonly IOneTrustService oneTrustService;

        public AppViewModel(IAccountService accountService, IOneTrustService oneTrustService)
        {
            this.accountService = accountService;
            this.oneTrustService = oneTrustService;
        }

        /// <summary>
        /// Called without await from App.OnStart, so every failure is handled here.
        /// </summary>
        public async Task SetAppDataAsync()
        {
            try
            {
                oneTrustService.InitSDK(AppSettings.OneTrustConfig);
                Radar.Initialize(DeviceInfo.GetAppVersion());
                await ShoppingCart.LoadShoppingCartAtAppStartAsync();
                await SetupSignInUserAsync(accountService);
            }
            catch (Exception ex)
            {
                await ExceptionHandler.HandleExceptionAsync(ex, ScreenName);
            }
        }
    }
}
