// Stand-in for Mopups.Services.MopupService: one popup stack; each popup goes onto the app window's modal navigation when a window shows a page.
using Microsoft.Maui.Controls;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public class MopupService : IPopupNavigation
{
    public static IPopupNavigation Instance { get; } = new MopupService();

    readonly List<PopupPage> stack = new();

    static INavigation AppNavigation => Application.Current?.Windows.FirstOrDefault()?.Page?.Navigation;

    public async Task PushAsync(PopupPage page, bool animate = true)
    {
        stack.Add(page);
        if (AppNavigation is { } navigation)
            await navigation.PushModalAsync(page, animate);
    }

    public async Task PopAsync(bool animate = true)
    {
        if (stack.Count == 0)
            throw new InvalidOperationException("No page in the popup stack");

        var page = stack[^1];
        stack.RemoveAt(stack.Count - 1);
        if (AppNavigation is { } navigation && navigation.ModalStack.LastOrDefault() == page)
            await navigation.PopModalAsync(animate);
    }

    public async Task PopAllAsync(bool animate = true)
    {
        while (stack.Count > 0)
            await PopAsync(animate);
    }
}
