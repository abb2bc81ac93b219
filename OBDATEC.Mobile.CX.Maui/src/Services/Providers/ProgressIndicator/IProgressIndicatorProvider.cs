/*
 * Shows and hides a progress indicator; both calls are asynchronous.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Providers.ProgressIndicator;

public interface IProgressIndicatorProvider
{
    Task ShowAsync();

    Task HideAsync();
}
