/*
 * Adjusts native Android editors for ExtendedEditor controls by appending two entries to the
 * static editor mapper. Every editor handler shares that mapper, so each entry first checks the
 * view type. One entry drops the native background and tints the text cursor with the
 * WBOrangeColor resource. The other retints the cursor whenever IsValid is mapped, switching to
 * RedAlertColor while the control is invalid.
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
    public class ExtendedEditorHandler : EditorHandler
    {
        /// <summary>
        /// The static constructor runs once, before the type is first used, so each mapping is
        /// appended only once.
        /// </summary>
        static ExtendedEditorHandler()
        {
            RemovePlatformStyling();
            UpdateCursorColor();
        }

        private static void RemovePlatformStyling()
        {
            Mapper.AppendToMapping("RemovePlatformStyling", (handler, view) =>
            {
                if (view is ExtendedEditor control)
                {
                    var color = control.GetResource<Color>("WBOrangeColor").ToPlatform();
                    // TextCursorDrawable exists only from Android 10 (API 29), so older devices
                    // keep the default cursor color.
                    if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                    {
                        handler.PlatformView.TextCursorDrawable.SetTint((int) color);
                    }
                    
                    // Clearing the background removes the native EditText underline.
                    handler.PlatformView.Background = null;
                }
            });
        }

        private static void UpdateCursorColor()
        {
            Mapper.AppendToMapping(nameof(ExtendedEntry.IsValid), (handler, view) =>
            {
                if (view is ExtendedEditor control)
                {
                    // Example: IsValid false gives a RedAlertColor cursor, and setting it back to
                    // true restores WBOrangeColor.
                    if (control.IsValid)
                    {
                        var wbColor = control.GetResource<Color>("WBOrangeColor").ToPlatform();
                        if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                        {
                            handler.PlatformView.TextCursorDrawable.SetTint((int) wbColor);
                        }
                    }
                    else
                    {
                        var alertColor = control.GetResource<Color>("RedAlertColor").ToPlatform();
                        if ((int) Build.VERSION.SdkInt >= (int) BuildVersionCodes.Q)
                        {
                            handler.PlatformView.TextCursorDrawable.SetTint((int) alertColor);
                        }
                    }
                }
            });
        }
    }
}
