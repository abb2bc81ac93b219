namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// A message with a string id, its read status and a DateTime.
/// </summary>
public class Message
{
    public string Id { get; set; }
    public MessageStatus Status { get; set; }
    public DateTime DateTime { get; set; }
}
