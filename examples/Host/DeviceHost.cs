// Does the device's part and no more: Android creates MainApplication and calls OnCreate on its
// main thread, the platform gives MAUI that thread's dispatcher, opens the app's window and
// delivers its start and resume.
using System.Collections.Concurrent;
using System.Reflection;
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using OBDATEC.Mobile.CX.Maui;

namespace Host;

public static class DeviceHost
{
    static readonly MainThread main = new();

    public static Window Start()
    {
        DispatcherProvider.SetCurrent(main);
        // The app's assemblies are on the device from the start (its XAML names some only by schema).
        foreach (var assembly in typeof(MainApplication).Assembly.GetReferencedAssemblies())
            Assembly.Load(assembly);
        return main.Run(() =>
        {
            var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
            application.OnCreate();
            var launcher = typeof(MainApplication).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            launcher.GetMethod("OnCreate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(launcher), [null]);
            var window = (Window)application.Application.CreateWindow(null);
            var platformWindow = new PlatformWindow();
            platformWindow.SetMauiContext(new MauiContext(application.Services));
            window.Handler = platformWindow;
            ((IWindow)window).Created();
            ((IWindow)window).Activated();
            ((IWindow)window).Resumed();
            window.Page.SendAppearing();
            return window;
        });
    }

    public static Page FirstPage(Window window) => main.Run(() =>
    {
        var shell = (Shell)window.Page;
        var page = (Page)((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        page.SendAppearing();
        return page;
    });

    /// <summary>The page's texts once the screen has settled (its data may still be on the way): unchanged for a second, within ten.</summary>
    public static IReadOnlyList<string> Texts(Page page)
    {
        var texts = new List<string>();
        for (int polls = 0, unchanged = 0; polls < 50 && (unchanged < 5 || texts.Count == 0); polls++)
        {
            Thread.Sleep(200);
            var shown = main.Run(() => Shown(page)
                .Select(e => e switch { Label l => l.Text ?? l.FormattedText?.ToString(), Button b => b.Text, _ => null })
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .ToList());
            unchanged = shown.SequenceEqual(texts) ? unchanged + 1 : 0;
            texts = shown;
        }
        return texts;
    }

    // What the screen shows of a visible element: the element, its children, and for a carousel
    // the current item as the platform draws it from the item template.
    static IEnumerable<IVisualTreeElement> Shown(IVisualTreeElement element)
    {
        if (element is VisualElement { IsVisible: false })
            yield break;
        yield return element;
        var children = element is CarouselView { ItemTemplate: not null } carousel
            && (carousel.CurrentItem ?? carousel.ItemsSource?.Cast<object>().FirstOrDefault()) is { } item
            ? new IVisualTreeElement[] { Draw(carousel, item) }
            : element.GetVisualChildren();
        foreach (var shown in children.SelectMany(Shown))
            yield return shown;
    }

    static View Draw(CarouselView carousel, object item)
    {
        var view = (View)carousel.ItemTemplate.CreateContent();
        view.BindingContext = item;
        view.Parent = carousel;
        return view;
    }

    /// <summary>
    /// The window as the platform holds it: it gives the app's pages the app's services, and the page
    /// it shows a platform view (Android's content view), so the page can show the device's dialogs.
    /// </summary>
    sealed class PlatformWindow() : ElementHandler<IWindow, object>(new PropertyMapper<IWindow>
    {
        [nameof(IWindow.Content)] = (_, window) => window.Content.Handler ??= new PlatformView()
    })
    {
        protected override object CreatePlatformElement() => new();
    }

    sealed class PlatformView() : ViewHandler<IView, object>(new PropertyMapper<IView>(), new CommandMapper<IView, IViewHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    /// <summary>The app's main thread: runs what is posted to it, one at a time, as Android's looper does.</summary>
    sealed class MainThread : IDispatcher, IDispatcherProvider
    {
        readonly BlockingCollection<Action> queue = new();
        readonly Thread thread;

        public MainThread()
        {
            thread = new Thread(() =>
            {
                // As on Android's main thread: what an await there goes on with runs there again.
                SynchronizationContext.SetSynchronizationContext(new Looper(this));
                foreach (var action in queue.GetConsumingEnumerable()) action();
            }) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public T Run<T>(Func<T> work)
        {
            var result = new TaskCompletionSource<T>();
            Dispatch(() =>
            {
                try { result.SetResult(work()); }
                catch (Exception e) { result.SetException(e); }
            });
            return result.Task.GetAwaiter().GetResult();
        }

        public bool IsDispatchRequired => Thread.CurrentThread != thread;

        public bool Dispatch(Action action)
        {
            queue.Add(action);
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            Task.Delay(delay).ContinueWith(_ => Dispatch(action));
            return true;
        }

        public IDispatcherTimer CreateTimer() => new HostTimer(this);

        public IDispatcher GetForCurrentThread() => this;
    }

    sealed class Looper(MainThread main) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object state) => main.Dispatch(() => d(state));

        public override SynchronizationContext CreateCopy() => this;
    }

    sealed class HostTimer(IDispatcher dispatcher) : IDispatcherTimer
    {
        Timer timer;

        public TimeSpan Interval { get; set; }
        public bool IsRepeating { get; set; } = true;
        public bool IsRunning => timer != null;
        public event EventHandler Tick;

        public void Start() => timer ??= new Timer(_ => dispatcher.Dispatch(() =>
        {
            if (!IsRepeating) Stop();
            Tick?.Invoke(this, EventArgs.Empty);
        }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);

        public void Stop()
        {
            timer?.Dispose();
            timer = null;
        }
    }
}
