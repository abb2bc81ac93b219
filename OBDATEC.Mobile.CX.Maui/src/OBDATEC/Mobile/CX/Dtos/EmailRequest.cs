/*
 * Request body carrying only an email address.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class EmailRequest
{
    public string Email { get; set; }
}
