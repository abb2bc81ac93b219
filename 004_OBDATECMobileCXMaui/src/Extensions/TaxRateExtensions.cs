using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class TaxRateExtensions
    {
        /// <summary>
        /// Of the rates already in effect, the highest; null when none is.
        /// </summary>
        public static EffectiveTaxRate HighestEffectiveRate(this List<EffectiveTaxRate> taxRates) =>
            taxRates?.Where(rate => rate.EffectiveUtc <= DateTime.UtcNow).MaxBy(rate => rate.TaxRate);
    }
}
