/*
 * Maps an ExtendedButton's IsUnderlineEnabled onto the native MaterialButton. When it is on, the
 * text is underlined and drawn in UnderlineColor. When it is off, the underline bit is cleared and
 * the text color is restored from TextColor, or by re-running the standard TextColor mapping when
 * that is null.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using Button = Google.Android.Material.Button.MaterialButton;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public class ExtendedButtonHandler : ButtonHandler
{
    public ExtendedButtonHandler()
    {
        Mapper.AppendToMapping(nameof(Controls.ExtendedButton.IsUnderlineEnabled), UpdateUnderline);
    }

    void UpdateUnderline(IButtonHandler handler, IButton view)
    {
        if (view is Controls.ExtendedButton extendedButton)
        {
            var platformView = handler.PlatformView as Button;

            if (extendedButton.IsUnderlineEnabled)
            {
                platformView.PaintFlags |= Android.Graphics.PaintFlags.UnderlineText;
                platformView.SetTextColor(extendedButton.UnderlineColor.ToPlatform());
            }
            else
            {
                // Clearing only the underline bit with a complement mask leaves any other paint
                // flags set.
                platformView.PaintFlags &= ~Android.Graphics.PaintFlags.UnderlineText;
                if (extendedButton.TextColor != null)
                    platformView.SetTextColor(extendedButton.TextColor.ToPlatform());
                else
                    handler.UpdateValue(nameof(ITextStyle.TextColor));
            }
        }
    }
}
