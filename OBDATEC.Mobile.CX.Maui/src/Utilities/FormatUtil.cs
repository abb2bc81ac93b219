using System.Globalization;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public static class FormatUtil
    {
        /// <summary>
        /// US dollars with two decimals, e.g. 12.5 becomes "$12.50".
        /// </summary>
        public static string FormatCurrency(decimal value) => value.ToString("C2", CultureInfo.GetCultureInfo("en-US"));
    }
}
