/*
 * A tax rate effective from a UTC time; OrderTotal divides it by 100, so 8.25 means 8.25%.
 */
namespace OBDATEC.Mobile.CX.Dtos.Pricing;

public class EffectiveTaxRate
{
    public DateTime EffectiveUtc { get; set; }
    public decimal TaxRate { get; set; }
    public TaxRoundingType TaxRoundingType { get; set; }
}
