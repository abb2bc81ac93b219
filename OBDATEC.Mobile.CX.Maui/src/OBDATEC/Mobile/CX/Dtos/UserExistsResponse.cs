/*
 * Carries one flag telling whether the user asked about exists.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class UserExistsResponse
{
    public bool Exists { get; set; }
}
