/*
 * Wraps the default instance of the ScreenBrightness plugin to read and set the screen brightness,
 * and records the level at construction so that ResetBrightness can restore it.
 */
using Plugin.Maui.ScreenBrightness;

namespace OBDATEC.Mobile.CX.Maui.Services.Application;
public class BrightnessService : IBrightnessService
{
    readonly float _originalBrightness;
    public BrightnessService()
    {
        _originalBrightness = ScreenBrightness.Default.Brightness;
    }
	public float GetBrightness()
	{
		return ScreenBrightness.Default.Brightness;
	}

	public void SetBrightness(float brightness)
	{
        ScreenBrightness.Default.Brightness = brightness;
	}
    public void ResetBrightness()
    {
        ScreenBrightness.Default.Brightness = _originalBrightness;
    }
}
