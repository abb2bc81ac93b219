/*
 * Base view model contract: it extends IQueryAttributable and exposes initialize and disappear
 * commands, busy and initialized flags, InitializeAsync and the navigation service.
 */
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Base;

public interface IBaseViewModel : IQueryAttributable
{
    AsyncRelayCommand InitializeAsyncCommand { get; }
    AsyncRelayCommand DisappearAsyncCommand { get; }

    bool IsBusy { get; }
    bool IsInitialized { get; }

    Task InitializeAsync();

    INavigationService Navigation { get; }
}
