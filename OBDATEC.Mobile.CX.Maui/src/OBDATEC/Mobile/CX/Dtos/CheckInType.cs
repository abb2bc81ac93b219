/*
 * Where a customer checks in; Mobile is the default, 0.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public enum CheckInType
{
    Mobile,
    Curbside,
    Table
}
