/*
 * Tax rounding kinds; Currency, value 0, is the only one.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum TaxRoundingType
{
    Currency
}
