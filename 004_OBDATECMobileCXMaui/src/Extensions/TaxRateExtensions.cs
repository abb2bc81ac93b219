using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class TaxRateExtensions
    {
        /// <summary>
        /// The highest of the rates already in effect; none when no rate is.
        /// </summary>
        public static EffectiveTaxRate HighestEffectiveRate(this IEnumerable<EffectiveTaxRate> taxRates) =>
            taxRates?.Where(r => r.EffectiveUtc <= DateTime.UtcNow).OrderByDescending(r => r.TaxRate).FirstOrDefault();
    }
}
