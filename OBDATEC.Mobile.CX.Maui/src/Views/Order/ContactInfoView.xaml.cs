/*
 * Builds the page's XAML-defined controls and uses the contact-info view model passed to the
 * constructor as the source for its bindings.
 */
using CommunityToolkit.Mvvm.Input;

using Microsoft.Maui.Controls.Xaml.Diagnostics;

using System.Runtime.CompilerServices;

using OBDATEC.Mobile.CX.Maui.ViewModels;
using OBDATEC.Mobile.CX.Maui.Views.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Order;

public partial class ContactInfoView : BaseContentPage
{
    public ContactInfoView(ViewModels.Order.ContactInfoViewModel viewModel)
    {
        InitializeComponent();
        // Bindings declared in the XAML resolve against this view model.
        BindingContext = viewModel;
    }
}
