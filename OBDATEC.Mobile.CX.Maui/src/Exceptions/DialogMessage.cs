namespace OBDATEC.Mobile.CX.Maui.Exceptions;

/// <summary>
/// The dialog shown for one error code.
/// </summary>
public class DialogMessage
{
    public ErrorCode ErrorCode { get; set; }

    public string Title { get; set; }

    public string Message { get; set; }

    public string PositiveButtonText { get; set; }

    public string NegativeButtonText { get; set; }
}
