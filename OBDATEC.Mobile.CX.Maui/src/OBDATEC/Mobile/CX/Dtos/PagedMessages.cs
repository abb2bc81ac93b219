/*
 * One page of messages, exposed only as an enumerable of items.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class PagedMessages
{
    public IEnumerable<Message> Items { get; set; }
}
