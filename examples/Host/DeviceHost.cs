// Does the device's part and no more: Android creates MainApplication and calls OnCreate, the
// platform gives MAUI a dispatcher, opens the app's window and delivers its start.
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using OBDATEC.Mobile.CX.Maui;

namespace Host;

public static class DeviceHost
{
    public static Window Start()
    {
        DispatcherProvider.SetCurrent(new HostDispatcher());
        var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        application.OnCreate();
        var window = (Window)application.Application.CreateWindow(null);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        return window;
    }

    public static Page FirstPage(Window window)
    {
        var shell = (Shell)window.Page;
        return (Page)((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
    }

    public static IEnumerable<string> Texts(Page page) =>
        ((IVisualTreeElement)page).GetVisualTreeDescendants()
            .Select(e => e switch { Label l => l.Text ?? l.FormattedText?.ToString(), Button b => b.Text, _ => null })
            .Where(t => !string.IsNullOrWhiteSpace(t));

    sealed class HostDispatcher : IDispatcher, IDispatcherProvider
    {
        public bool IsDispatchRequired => false;

        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => action());
            return true;
        }

        public IDispatcherTimer CreateTimer() => new HostTimer();

        public IDispatcher GetForCurrentThread() => this;
    }

    sealed class HostTimer : IDispatcherTimer
    {
        Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start() => timer ??= new Timer(_ =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }, null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
