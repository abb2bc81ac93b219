/*
 * Two origin values for an order: Mobile (0) and CxMobile (1).
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum OrderOriginPoint
{
    Mobile,
    CxMobile
}
