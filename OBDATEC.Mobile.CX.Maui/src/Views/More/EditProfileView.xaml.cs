/*
 * Page for editing the profile, bound to the injected EditProfileViewModel. While the page is
 * visible, any FocusPickerMessage sent through the messenger provider moves focus to txtDOB.
 */
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.ViewModels.More;
using OBDATEC.Mobile.CX.Maui.Models;
using CommunityToolkit.Mvvm.Messaging;
using OBDATEC.Mobile.CX.Maui.Services.Providers.Message;

namespace OBDATEC.Mobile.CX.Maui.Views.More;
public partial class EditProfileView : BaseContentPage
{
    private readonly IMessengerProvider messengerProvider;

    public EditProfileView(EditProfileViewModel viewModel, IMessengerProvider messengerProvider)
    {
        InitializeComponent();
        this.messengerProvider = messengerProvider;
        BindingContext = viewModel;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Subscribing here and unsubscribing in OnDisappearing limits the handler to the time the
        // page is shown, so messages sent while it is hidden are ignored.
        messengerProvider.Subscribe<FocusPickerMessage>(this, OnDatePickerFocusRequested);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        messengerProvider.Unsubscribe<FocusPickerMessage>(this);
    }

    /// <summary>
    /// Both the sender and the message contents are ignored.
    /// </summary>
    private void OnDatePickerFocusRequested(object sender, FocusPickerMessage args)
    {
        txtDOB.RequestFocusChange(true);
    }
}
