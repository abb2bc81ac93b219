namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// One JavaScript engine: scripts run in it keep their globals for later calls.
/// </summary>
public interface IJavascriptEngineService
{
    Task ExecuteAsync(string script);

    Task<T> EvaluateAsync<T>(string expression);

    Task SetValueAsync(string name, object value);

    Task<T> GetValueAsync<T>(string name);

    Task<T> InvokeAsync<T>(string functionName, params object[] arguments);
}
