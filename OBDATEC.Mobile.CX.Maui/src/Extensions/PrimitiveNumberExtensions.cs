/*
 * Formats decimals and ints as display text, and turns ints into enum values with a fallback. The
 * currency and plain decimal formats pass Constants.USCulture, so they ignore the device culture.
 * FormatNumber and FormatNumberWithFloorDown pass no culture, so they use the current one.
 */
using OBDATEC.Mobile.CX.Maui.Utilities;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class PrimitiveNumberExtensions
    {
        public static string FormatAsCurrency(this decimal value)
        {
            return value.ToString("C2", Constants.USCulture);
        }

        public static string FormatAsCurrencyWithoutSymbol(this decimal value)
        {
            return value.ToString("0.00", Constants.USCulture);
        }
        
        public static string FormatAsCurrencyWithoutDecimals(this decimal value)
        {
            return value.ToString("C0", Constants.USCulture);
        }

        public static string FormatWithoutDecimals(this decimal value)
        {
            return value.ToString("0", Constants.USCulture);
        }
        
        /// <summary>
        /// The enum value with this number, or the fallback when the enum has none.
        /// </summary>
        public static T SafeParseEnum<T>(this int value, T fallback) where T : struct, Enum =>
            Enum.IsDefined(typeof(T), value) ? (T)Enum.ToObject(typeof(T), value) : fallback;

        public static string FormatNumber(this int num)
        {
            // Rounds to the pattern. Example: 1,234,567 gives 1.23M, 123,456,789 gives 123.5M,
            // 12,345 gives 12.35K, and 9,999 gives 9,999.
            return num switch
            {
                >= 100000000 => (num / 1000000D).ToString("0.#M"),
                >= 1000000 => (num / 1000000D).ToString("0.##M"),
                >= 100000 => (num / 1000D).ToString("0.#K"),
                >= 10000 => (num / 1000D).ToString("0.##K"),
                _ => num.ToString("#,0")
            };
        }

        public static string FormatNumberWithFloorDown(this int num)
        {
            // Truncates to one decimal instead of rounding. Example: 1,299,999 becomes
            // floor(12.99999)/10 = 1.2M, and 19,990 becomes floor(199.9)/10 = 19.9K.
            return num switch
            {
                >= 1000000 => (Math.Floor((double)num / 100000) / 10.0).ToString("0.#M"),
                >= 10000 => (Math.Floor((double)num / 100) / 10.0).ToString("0.#K"),
                _ => num.ToString("#,0")
            };
        }
    }
}
