using Jint;
using Jint.Native;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui;

/// <summary>
/// IJavascriptEngineService on Jint. A script's result comes back to .NET through JSON, so a JS
/// object or array fills the matching .NET type by its member names.
/// </summary>
public class JavascriptEngineService : IJavascriptEngineService
{
    private readonly Engine engine = new Engine();

    public Task ExecuteAsync(string script)
    {
        engine.Execute(script);
        return Task.CompletedTask;
    }

    public Task<T> EvaluateAsync<T>(string expression) => Task.FromResult(ToClr<T>(engine.Evaluate(expression)));

    public Task SetValueAsync(string name, object value)
    {
        engine.SetValue(name, value);
        return Task.CompletedTask;
    }

    public Task<T> GetValueAsync<T>(string name) => Task.FromResult(ToClr<T>(engine.GetValue(name)));

    public Task<T> InvokeAsync<T>(string functionName, params object[] arguments) => Task.FromResult(ToClr<T>(engine.Invoke(functionName, arguments)));

    private static T ToClr<T>(JsValue value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value.ToObject()));
}
