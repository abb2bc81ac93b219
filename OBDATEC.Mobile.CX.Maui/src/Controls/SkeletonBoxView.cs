using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class SkeletonBoxView : BoxView
{
    public SkeletonBoxView()
    {
        // Each 1.5 second tick fades down then up, 750 ms each, filling the interval exactly.
        Dispatcher.StartTimer(TimeSpan.FromSeconds(1.5), () =>
        {
            this.FadeTo(0.5, 750, Easing.CubicInOut).ContinueWith(x => { this.FadeTo(1, 750, Easing.CubicInOut); });
            // Returning true keeps the timer repeating for the view's lifetime.
            return true;
        });
    }
}
