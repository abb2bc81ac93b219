using OBDATEC.Mobile.CX.Dtos.Pricing;

namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class TaxRateExtensions
{
    /// <summary>
    /// The highest of the rates already in effect, or null.
    /// </summary>
    public static EffectiveTaxRate HighestEffectiveRate(this IEnumerable<EffectiveTaxRate> taxRates) =>
        taxRates?.Where(rate => rate.EffectiveUtc <= DateTime.UtcNow).MaxBy(rate => rate.TaxRate);
}
