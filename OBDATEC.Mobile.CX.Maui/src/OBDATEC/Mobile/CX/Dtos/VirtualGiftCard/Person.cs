/*
 * A person known only by name; Contact builds on it.
 */
namespace OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;

public class Person
{
    public string Name { get; set; }
}
