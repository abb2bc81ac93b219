/*
 * Shows terms-and-conditions text in a modal and reports the user's choice. The caller awaits the
 * task from GetResultAsync, which AgreeAsync completes with true and DisagreeAsync completes with
 * false. GetResultAsync must run first, because it creates the task source both commands complete
 * and it disables the agree button until CheckedChanged sees the box ticked.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TinyInsights;
using OBDATEC.Mobile.CX.Maui.Exceptions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups.TNC;

public partial class TermAndConditionViewModel : BaseViewModel, IModalPopupParam<string, bool>
{
    public TermAndConditionViewModel()
    {
    }

    [RelayCommand]
    public void CheckedChanged()
    {
        IsButtonDisabled = !IsAccepted;
    }

    [RelayCommand]
    public async Task AgreeAsync()
    {
        if (IsButtonDisabled)
        {
            return;
        }

        await Navigation.PopModalPopupAsync(true);
        // TrySetResult is used rather than SetResult, so a second tap after the task has completed
        // is ignored instead of throwing.
        taskCompletionSource.TrySetResult(true);
    }

    [RelayCommand]
    public async Task DisagreeAsync()
    {
        await Navigation.PopModalPopupAsync(true);
        taskCompletionSource.TrySetResult(false);
    }

    TaskCompletionSource<bool> taskCompletionSource;

    public Task<bool> GetResultAsync(string input)
    {
        IsButtonDisabled = true;
        taskCompletionSource = new TaskCompletionSource<bool>();
        TncText = input;
        return taskCompletionSource.Task;
    }

    #region Properties

    [ObservableProperty] string tncText;
    [ObservableProperty] bool isAccepted;
    [ObservableProperty] bool isButtonDisabled;

    #endregion
}
