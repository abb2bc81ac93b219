// Stand-in for Mopups.Services.MopupService: one popup stack shown over the window, apart from the app's own (Shell) navigation, as Mopups' popup layer is.
using Microsoft.Maui.Controls;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public class MopupService : IPopupNavigation
{
    public static IPopupNavigation Instance { get; } = new MopupService();

    readonly List<PopupPage> stack = new();

    public IReadOnlyList<PopupPage> PopupStack => stack.ToList();

    public Task PushAsync(PopupPage page, bool animate = true)
    {
        stack.Add(page);
        page.SendAppearing();
        return Task.CompletedTask;
    }

    public Task PopAsync(bool animate = true)
    {
        // The page to pop was closed elsewhere (its caller, CustomDialogView, catches this).
        if (stack.Count == 0)
            throw new ObjectDisposedException(nameof(PopupPage), "No page in the popup stack: it was closed");

        var page = stack[^1];
        stack.RemoveAt(stack.Count - 1);
        page.SendDisappearing();
        return Task.CompletedTask;
    }

    public Task RemovePageAsync(PopupPage page, bool animate = true)
    {
        if (!stack.Remove(page))
            throw new InvalidOperationException("The page is not in the popup stack");

        page.SendDisappearing();
        return Task.CompletedTask;
    }

    public async Task PopAllAsync(bool animate = true)
    {
        while (stack.Count > 0)
            await PopAsync(animate);
    }
}
