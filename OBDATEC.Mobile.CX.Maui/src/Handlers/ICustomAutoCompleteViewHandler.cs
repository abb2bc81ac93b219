/*
 * Android-only handler contract that exposes a CustomAutoCompleteView and, through new, swaps the
 * base handler's untyped PlatformView for an AppCompatAutoCompleteTextView.
 */
using Microsoft.Maui;
using OBDATEC.Mobile.CX.Maui.Controls;
using PlatformView = AndroidX.AppCompat.Widget.AppCompatAutoCompleteTextView;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public interface ICustomAutoCompleteViewHandler : IViewHandler
{
    CustomAutoCompleteView VirtualView { get; }

    new PlatformView PlatformView { get; }
}
