/*
 * Applies the same Android styling as the editor handler to ExtendedEntry controls, through two
 * entries appended to the static entry mapper that every entry handler shares. The first entry
 * removes the native background and sets an orange cursor tint. The second entry recolors the
 * cursor from IsValid, using orange for valid input and RedAlertColor for invalid input.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using Color = Microsoft.Maui.Graphics.Color;

namespace OBDATEC.Mobile.CX.Maui.Handlers
{
    public class ExtendedEntryHandler : EntryHandler
    {
        /// <summary>
        /// Runs a single time per type, so the mapper never receives these entries twice.
        /// </summary>
        static ExtendedEntryHandler()
        {
            RemovePlatformStyling();
            UpdateCursorColor();
        }

        public ExtendedEntryHandler()
        {
        }

        private static void RemovePlatformStyling()
        {
            Mapper.AppendToMapping("RemovePlatformStyling", (handler, view) =>
            {
                if (view is ExtendedEntry control)
                {
                    var color = control.GetResource<Color>("WBOrangeColor").ToPlatform();
                    // The cursor drawable getter needs API 29 (Android Q), and below that level
                    // the tint is skipped.
                    if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                    {
                        handler.PlatformView.TextCursorDrawable.SetTint((int) color);
                    }
                    // A null background strips the platform's default underline and padding
                    // drawable.
                    handler.PlatformView.Background = null;
                }
            });
        }

        private static void UpdateCursorColor()
        {
            // Keyed by the name IsValid, so the mapper reruns this on first mapping and whenever
            // the entry reports that property changed.
            Mapper.AppendToMapping(nameof(ExtendedEntry.IsValid), (handler, view) =>
            {
                if (view is ExtendedEntry control)
                {
                    // Example: IsValid true gives a WBOrangeColor cursor, and IsValid false gives
                    // RedAlertColor.
                    if (control.IsValid)
                    {
                        var wbColor = control.GetResource<Color>("WBOrangeColor").ToPlatform();
                        if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                        {
                            handler.PlatformView.TextCursorDrawable.SetTint((int)wbColor);
                        }
                    }
                    else
                    {
                        var alertColor = control.GetResource<Color>("RedAlertColor").ToPlatform();
                        if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                        {
                            handler.PlatformView.TextCursorDrawable.SetTint((int)alertColor);
                        }
                    }
                }
            });
        }
    }
}
