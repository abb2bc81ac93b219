/*
 * AmeriCanExpress is an alias of AmericanExpress, so both names parse to one value.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum CardBrand
{
    Unknown,
    Visa,
    Mastercard,
    AmericanExpress,
    AmeriCanExpress = AmericanExpress,
    Discover,
    GenericCredit,
    GenericDebit,
    OblenoGiftCard
}
