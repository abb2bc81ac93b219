using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Security;

namespace OBDATEC.Mobile.CX.Maui.Helpers;

/// <summary>
/// The app's state for code outside DI: the signed-in user's personal data.
/// </summary>
public static class ApplicationStateHelper
{
    public static User PersonalData => ServicesProvider.GetProvider<ISecurityContextProvider>()?.User;
}
