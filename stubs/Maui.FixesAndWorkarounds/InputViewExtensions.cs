// Stand-in for Maui.FixesAndWorkarounds' HideKeyboard: takes the focus from the input, which closes its soft keyboard.
using Microsoft.Maui.Controls;

namespace Maui.FixesAndWorkarounds;

public static class InputViewExtensions
{
    public static void HideKeyboard(this InputView inputView) => inputView.Unfocus();
}
