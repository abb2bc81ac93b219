/*
 * Builds the shell with a view model resolved from the service provider as its binding context. It
 * sets the order content once at construction and runs the view model's initialize command each
 * time the shell appears.
 */
#nullable disable
using CommunityToolkit.Maui.Behaviors;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.Views;
using OBDATEC.Mobile.CX.Maui.Views.Earn;
using OBDATEC.Mobile.CX.Maui.Views.Home;
using OBDATEC.Mobile.CX.Maui.Views.More;
using OBDATEC.Mobile.CX.Maui.Views.Rewards;

namespace OBDATEC.Mobile.CX.Maui;

public partial class AppShell : ExtendedShell
{
    /// <summary>
    /// Null when the binding context is not an AppShellViewModel, which makes the constructor skip
    /// SetOrderContent.
    /// </summary>
    private AppShellViewModel ViewModel => BindingContext as AppShellViewModel;

    public AppShell()
    {
        InitializeComponent();
        BindingContext = ServicesProvider.GetProvider<AppShellViewModel>();
        ViewModel?.SetOrderContent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await ViewModel?.InitializeAsyncCommand?.ExecuteAsync(default);
    }
}
