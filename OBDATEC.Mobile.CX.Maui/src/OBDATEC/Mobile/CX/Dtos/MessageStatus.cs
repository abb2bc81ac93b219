namespace OBDATEC.Mobile.CX.Dtos;

/// <summary>
/// Read state of a message; Unread is value zero and so the default.
/// </summary>
public enum MessageStatus
{
    Unread,
    Read
}
