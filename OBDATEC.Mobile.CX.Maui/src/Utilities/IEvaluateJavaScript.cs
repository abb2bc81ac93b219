 /*
  * Contract that runs a JavaScript string asynchronously and returns a string result.
  */
 using System.Threading.Tasks;

namespace OBDATEC.Mobile.CX.Maui.Utilities;

public interface IEvaluateJavaScript
{
    Task<string> EvaluateJavaScriptAsync(string script);
}
