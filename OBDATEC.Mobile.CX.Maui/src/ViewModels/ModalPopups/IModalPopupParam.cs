/*
 * Generic contract that asynchronously turns a TInput into a TOutput result.
 */
using System.Threading.Tasks;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

public interface IModalPopupParam<TInput, TOutput>
{
    Task<TOutput> GetResultAsync(TInput input);
}
