/*
 * Contract for an asynchronous callback that receives a single untyped object value.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public interface IViewCallback
    {
        Task ExecuteAsync(object value);
    }
}
