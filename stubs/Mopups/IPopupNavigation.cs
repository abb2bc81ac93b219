// Stand-in for Mopups.Interfaces.IPopupNavigation: pushes, pops and removes popup pages, and gives those shown.
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupNavigation
{
    IReadOnlyList<PopupPage> PopupStack { get; }

    Task PushAsync(PopupPage page, bool animate = true);

    Task PopAsync(bool animate = true);

    Task PopAllAsync(bool animate = true);

    Task RemovePageAsync(PopupPage page, bool animate = true);
}
