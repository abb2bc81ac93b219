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
        var timer = Dispatcher.CreateTimer();
        timer.Interval = TimeSpan.FromSeconds(1.5);
        timer.Tick += (s, e) =>
        {
            this.FadeTo(0.5, 750, Easing.CubicInOut).ContinueWith(x => { this.FadeTo(1, 750, Easing.CubicInOut); });
        };
        // The timer runs only while the view is on a page, and starts again when it is shown again.
        Loaded += (s, e) => timer.Start();
        Unloaded += (s, e) => timer.Stop();
    }
}
