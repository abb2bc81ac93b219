/*
 * Logs the user out: it first sends an analytics event describing the logout, then posts an empty
 * body to the logout endpoint and returns the REST result.
 */
using Akavache;
using System.Text.Json;
using OBDATEC.Mobile.CX.Maui.Helpers;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Analytics;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using Microsoft.Maui.Devices;


namespace OBDATEC.Mobile.CX.Maui.Services
{
    public class AuthorizationService
    {

        public async Task<RestResult<Dto>> LogoutUserAsync()
        {
            UserLogStatistics();
            return await RestUtility.Post<Dto>(Constant.BaseURL + ConnectionEndPoint.Logout, "", true);
        }


        #region Analytics
        public void UserLogStatistics()
        {
            var category = NewRelicConstants.Logout_flow;
            var action = NewRelicConstants.Button_click_logout;
            // The names are read from ApplicationStateHelper.PersonalData without a null check, so
            // that data must be set before logout runs.
            var label = $"{NewRelicConstants.Name}: {ApplicationStateHelper.PersonalData.FirstName} {ApplicationStateHelper.PersonalData.LastName}"
                    + $", {NewRelicConstants.Phone}: {ApplicationStateHelper.PersonalData?.PhoneNumber}";

            Tracking.TrackEvent(category, action, label);
        }
        #endregion
    }
}
