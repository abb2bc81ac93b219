namespace OBDATEC.Mobile.CX.Maui.Exceptions;

/// <summary>
/// An error the app knows by its code: raised by the services for failed calls and by view models.
/// ServiceErrors and Metadata carry what the server sent along with the code.
/// </summary>
public class AppException : Exception
{
    public AppException(ErrorCode errorCode, string message = null, Exception innerException = null)
        : base(message ?? errorCode.ToString(), innerException)
    {
        ErrorCode = errorCode;
    }

    public ErrorCode ErrorCode { get; }

    public List<ServiceError> ServiceErrors { get; init; }

    public Dictionary<string, object> Metadata { get; init; } = new();

    public T MetadataValue<T>(string key) =>
        Metadata != null && Metadata.TryGetValue(key, out var value) && value is T typed ? typed : default;
}
