/*
 * Wraps one Jint engine so callers can set globals, run scripts, evaluate expressions and call
 * script functions asynchronously. Every public method goes through RunAsync, which holds a
 * one-slot semaphore so that only one engine call runs at a time. Methods that return a value pass
 * the engine's result through Convert to reach the requested .NET type.
 */
using Jint;
using Jint.Native;
using Newtonsoft.Json;

namespace OBDATEC.Mobile.CX.Maui
{
    /// <summary>
    /// Runs JavaScript with Jint, one call at a time. Objects handed in are seen by scripts with their
    /// .NET members; results come back as the type asked for (objects and arrays through JSON).
    /// </summary>
    public class JavascriptEngineService : IJavascriptEngineService
    {
        private readonly Engine engine = new();
        /// <summary>
        /// Allows one holder at a time, so calls from different threads queue instead of reaching
        /// the engine together.
        /// </summary>
        private readonly SemaphoreSlim gate = new(1, 1);

        public Task SetValueAsync(string name, object value) => RunAsync(() => engine.SetValue(name, value));

        public Task<T> GetValueAsync<T>(string name) => RunAsync(() => Convert<T>(engine.GetValue(name)));

        public Task ExecuteAsync(string script) => RunAsync(() => engine.Execute(script));

        public Task<T> EvaluateAsync<T>(string expression) => RunAsync(() => Convert<T>(engine.Evaluate(expression)));

        public Task<T> InvokeAsync<T>(string functionName, params object[] arguments) =>
            RunAsync(() => Convert<T>(engine.Invoke(functionName, arguments)));

        private T Convert<T>(JsValue value)
        {
            // A null or undefined result gives default(T): 0 for int, null for string or any
            // class.
            if (value.IsNull() || value.IsUndefined())
            {
                return default;
            }

            if (value.IsObject())
            {
                // Jint writes the object as JSON text and Newtonsoft reads it into T; for example,
                // the script object {a:1} becomes {"a":1}.
                return JsonConvert.DeserializeObject<T>(new Jint.Native.Json.JsonSerializer(engine).Serialize(value).ToString());
            }

            // Unwraps Nullable, so a request for int? converts to int; for example, the JS number
            // 3 comes back from ToObject as the double 3.0 and becomes 3.
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)System.Convert.ChangeType(value.ToObject(), type);
        }

        /// <summary>
        /// Turns the Action into a function that returns true, so both overloads share the one
        /// gated path.
        /// </summary>
        private async Task RunAsync(Action action) => await RunAsync(() => { action(); return true; });

        private async Task<T> RunAsync<T>(Func<T> function)
        {
            // ConfigureAwait(false) lets the script run on a thread-pool thread rather than the
            // caller's context.
            await gate.WaitAsync().ConfigureAwait(false);
            try
            {
                return function();
            }
            finally
            {
                // Releasing in finally frees the gate even when a script throws; without it, every
                // later call would wait forever.
                gate.Release();
            }
        }
    }
}
