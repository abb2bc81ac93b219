namespace OBDATEC.Mobile.CX.Maui
{
    /// <summary>
    /// A JavaScript engine of its own: scripts run in it keep their globals between calls.
    /// </summary>
    public interface IJavascriptEngineService
    {
        Task SetValueAsync(string name, object value);

        Task<T> GetValueAsync<T>(string name);

        Task ExecuteAsync(string script);

        Task<T> EvaluateAsync<T>(string expression);

        Task<T> InvokeAsync<T>(string functionName, params object[] arguments);
    }
}
