/*
 * Declares a class with no members of its own, so an instance carries no data.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class GoogleGrantRequest
{
}
