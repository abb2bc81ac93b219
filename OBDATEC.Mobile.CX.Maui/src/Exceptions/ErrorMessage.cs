namespace OBDATEC.Mobile.CX.Maui.Exceptions;

/// <summary>
/// The body the server sends with a failed call: the error's code (an ErrorCode number), its text,
/// the service errors behind it and values for the app (such as a token to go on with).
/// </summary>
public class ErrorMessage
{
    public int Code { get; set; }

    public string Message { get; set; }

    public List<ServiceError> ServiceErrors { get; set; }

    public Dictionary<string, string> Metadata { get; set; }
}
