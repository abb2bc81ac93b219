/*
 * Thin wrappers that pass links, calls, texts, emails and shares to the MAUI Essentials Launcher,
 * PhoneDialer, Sms, Email and Share APIs. Each method returns the platform call's task, or nothing
 * in the case of Call.
 */
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Launcher
{
    /// <summary>
    /// Hands links, calls, texts, emails and shares to the device's apps.
    /// </summary>
    public class LauncherProvider : ILauncherProvider
    {
        public Task OpenUriAsync(string url) => Microsoft.Maui.ApplicationModel.Launcher.Default.OpenAsync(url);

        public Task OpenUriAsync(System.Uri uri) => Microsoft.Maui.ApplicationModel.Launcher.Default.OpenAsync(uri);

        public void Call(string phoneNumber) => PhoneDialer.Default.Open(phoneNumber);

        /// <summary>
        /// Asks whether any app on the device can open the address.
        /// </summary>
        public Task<bool> CanOpenAsync(string uri) => Microsoft.Maui.ApplicationModel.Launcher.Default.CanOpenAsync(uri);

        /// <summary>
        /// The cast to string picks the single-recipient constructor, so the text opens with no
        /// recipient filled in.
        /// </summary>
        public Task ComposeSmsAsync(string message) => Sms.Default.ComposeAsync(new SmsMessage(message, (string)null));

        public Task ComposeEmailAsync(string subject, string message) => Email.Default.ComposeAsync(subject, message);

        /// <summary>
        /// ShareTextRequest takes the text first and the title second.
        /// </summary>
        public Task ShareAsync(string title, string text) => Share.Default.RequestAsync(new ShareTextRequest(text, title));
    }
}
