/*
 * Base page that hides the soft keyboard when the page is tapped, exposes a bindable breadcrumb
 * title, and forwards the page's appearing and disappearing events to the bound view model's
 * initialize and disappear commands.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Primitives;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Graphics;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.Views.Base;

public abstract class BaseContentPage : ContentPage
{
    /// <summary>
    /// Registered without a default value, so BreadcrumbTitle reads null until something sets it.
    /// </summary>
    public static readonly BindableProperty BreadcrumbTitleProperty = BindableProperty.Create(nameof(BreadcrumbTitle), typeof(string), typeof(BaseContentPage));

    public string BreadcrumbTitle
    {
        get => (string)GetValue(BreadcrumbTitleProperty);
        set => SetValue(BreadcrumbTitleProperty, value);
    }

    public BaseContentPage()
    {
        this.HideSoftInputOnTapped = true;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // A null or non-IBaseViewModel binding context skips the command, after the base handler
        // has already run.
        if (this.BindingContext is not IBaseViewModel viewModel)
            return;

        await viewModel.InitializeAsyncCommand.ExecuteAsync(null);
    }

    protected override async void OnDisappearing()
    {
        base.OnDisappearing();
        if (this.BindingContext is not IBaseViewModel viewModel)
            return;

        await viewModel.DisappearAsyncCommand.ExecuteAsync(null);
    }
}
