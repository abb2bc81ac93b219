/*
 * Kinds of customization group; simple is 0 and the default.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum CustomizationGroupType
{
    simple,
    Required,
    Optional,
    MultipleChoice,
    WithIncluded,
    Drink,
    Pop,
    Sauce,
    whatasize
}
