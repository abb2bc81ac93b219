namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public static class ColorExtensions
    {
        /// <summary>
        /// The colour as CSS writes it: #RRGGBB.
        /// </summary>
        public static string ToHexString(this Color color) =>
            $"#{(int)Math.Round(color.Red * 255):X2}{(int)Math.Round(color.Green * 255):X2}{(int)Math.Round(color.Blue * 255):X2}";
    }
}
