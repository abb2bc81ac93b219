// Stand-in for Plugin.Maui.ScreenBrightness: there is no screen here, so the brightness (0 to 1) is a value kept in memory.
namespace Plugin.Maui.ScreenBrightness;

public interface IScreenBrightness
{
    float Brightness { get; set; }
}

public static class ScreenBrightness
{
    public static IScreenBrightness Default { get; } = new KeptBrightness();

    class KeptBrightness : IScreenBrightness
    {
        float brightness = 1f;

        public float Brightness
        {
            get => brightness;
            set => brightness = Math.Clamp(value, 0f, 1f);
        }
    }
}
