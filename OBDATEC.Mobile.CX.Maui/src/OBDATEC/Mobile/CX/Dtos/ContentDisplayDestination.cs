/*
 * Banners or Both; Banners is the default, 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum ContentDisplayDestination
{
    Banners,
    Both
}
