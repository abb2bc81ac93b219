using Mopups.Interfaces;
using OBDATEC.Mobile.CX.Maui.Controls;

namespace OBDATEC.Mobile.CX.Maui.Services.Providers.ProgressIndicator;

/// <summary>
/// Shows the app's CustomActivityIndicatorView as a popup, on the UI dispatcher; nested
/// ShowAsync/HideAsync pairs share one indicator, which goes when the last HideAsync comes
/// (itself, not whatever popup was shown over it meanwhile; a popup closing pops them all).
/// </summary>
public class ProgressIndicatorProvider : IProgressIndicatorProvider
{
    private readonly IPopupNavigation popupNavigation;
    private readonly SemaphoreSlim gate = new(1, 1);
    private int count;
    private CustomActivityIndicatorView indicator;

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
                await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(() => popupNavigation.PushAsync(indicator = new CustomActivityIndicatorView(), false));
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
            if (count > 0 && --count == 0 && popupNavigation.PopupStack.Contains(indicator))
            {
                await Microsoft.Maui.Controls.Application.Current.Dispatcher.DispatchAsync(() => popupNavigation.RemovePageAsync(indicator, false));
            }
        }
        finally
        {
            gate.Release();
        }
    }
}
