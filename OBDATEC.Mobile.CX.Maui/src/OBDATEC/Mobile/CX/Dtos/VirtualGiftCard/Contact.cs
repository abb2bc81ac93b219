/*
 * A Person with an email address added.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class Contact : Person
{
    public string Email { get; set; }
}
