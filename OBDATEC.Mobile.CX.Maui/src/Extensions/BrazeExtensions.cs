/*
 * Sends a custom event carrying one string property, and only when the session is valid.
 */
using OBDATEC.Mobile.CX.Maui.Services.Platform;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class BrazeExtensions
    {
        /// <summary>
        /// One shared dictionary is cleared and refilled on each call, so the service receives the
        /// same instance every time.
        /// </summary>
        private static Dictionary<string, object> _brazeProperties;

        public static void LogCustomEvent(this IBrazeService brazeFormService, bool isSessionValid, string eventName, string propertyName, string propertyValue)
        {
            if (!isSessionValid)
                return;

            _brazeProperties = _brazeProperties ?? new Dictionary<string, object>();
            _brazeProperties.Clear();
            _brazeProperties.Add(propertyName, propertyValue);
            brazeFormService.LogCustomEvent(eventName, _brazeProperties);
        }
    }
}
