/*
 * Declares reading, setting and resetting a brightness level held as a float.
 */
namespace OBDATEC.Mobile.CX.Maui.Services.Application;

public interface IBrightnessService
{
    float GetBrightness();
    void SetBrightness(float brightness);
    void ResetBrightness();
}
