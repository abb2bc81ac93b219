/*
 * Declares hand-offs to external targets: opening a URI given as a string or a Uri, checking
 * whether a URI can open, calling, SMS, email and sharing. Call is the only synchronous member.
 */
using System.Threading.Tasks;

namespace OBDATEC.Mobile.CX.Client.Services.Providers.Launcher
{
    public interface ILauncherProvider
    {
        Task OpenUriAsync(string url);
        Task OpenUriAsync(System.Uri uri);
        void Call(string phoneNumber);
        Task<bool> CanOpenAsync(string uri);
        Task ComposeSmsAsync(string message);
        Task ComposeEmailAsync(string subject, string message);
        Task ShareAsync(string title, string text);
    }
}
