using Mopups.Interfaces;
using OBDATEC.Mobile.CX.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.ProgressIndicator;

/// <summary>
/// Shows the app's CustomActivityIndicatorView as a popup, on the UI dispatcher; nested
/// ShowAsync/HideAsync pairs share one indicator, which goes when the last HideAsync comes.
/// </summary>
public class ProgressIndicatorProvider : IProgressIndicatorProvider
{
    private readonly IPopupNavigation popupNavigation;
    private readonly SemaphoreSlim gate = new(1, 1);
    private int count;

    public ProgressIndicatorProvider(IPopupNavigation popupNavigation)
    {
        this.popupNavigation = popupNavigation;
    }

    public async Task ShowAsync()
    {
        await gate.WaitAsync();
        try
        {
            if (count++ == 0)
            {
                await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(() => popupNavigation.PushAsync(new CustomActivityIndicatorView(), false));
            }
        }
        finally
        {
            gate.Release();
        }
    }

    public async Task HideAsync()
    {
        await gate.WaitAsync();
        try
        {
            if (count > 0 && --count == 0)
            {
                await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(() => popupNavigation.PopAsync(false));
            }
        }
        finally
        {
            gate.Release();
        }
    }
}
