/*
 * Contract for an asynchronous show-or-hide operation on a value of any type.
 */
namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public interface IAnimationService
    {
        Task ShowHideAsync<T>(T value);
    }
}
