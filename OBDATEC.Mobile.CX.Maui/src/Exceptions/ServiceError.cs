namespace OBDATEC.Mobile.CX.Maui.Exceptions;

/// <summary>
/// One entry of the service errors in a server's error body: a code and the value it refers to.
/// </summary>
public class ServiceError
{
    public int Code { get; set; }

    public object Value { get; set; }
}
