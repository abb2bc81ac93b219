extern alias api;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Input;
using api::OBDATEC.Stubs.Api;
using CommunityToolkit.Mvvm.Input;
using Host;
using Microsoft.Maui.Controls;
using Mopups.Services;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;

namespace OBDATEC.Mobile.CX.Tests;

[CollectionDefinition(Name)]
public class AppCollection : ICollectionFixture<AppFixture>
{
    public const string Name = "App";
}

/// <summary>
/// The app started once, as the device starts it (examples/Host), against one backend replacement;
/// the tests drive it through its own navigation, view models and services on its main thread.
/// </summary>
public sealed class AppFixture : IAsyncLifetime
{
    public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);
    static int users;

    public string BackendUrl { get; private set; }
    public BackendServer Backend { get; private set; }
    public Window Window { get; private set; }
    public Page FirstPage { get; private set; }
    public string FirstLocation { get; private set; }

    /// <summary>The app's requests as its HTTP client reports them: the address and the answer's status.</summary>
    public ConcurrentQueue<(string Url, object Status)> Requests { get; } = new();

    readonly ActivityListener requests;

    public AppFixture()
    {
        requests = new ActivityListener
        {
            ShouldListenTo = source => source.Name == "System.Net.Http",
            Sample = (ref ActivityCreationOptions<ActivityContext> _) => ActivitySamplingResult.AllData,
            ActivityStopped = activity => Requests.Enqueue((activity.GetTagItem("url.full") as string, activity.GetTagItem("http.response.status_code")))
        };
        ActivitySource.AddActivityListener(requests);
    }

    public async Task InitializeAsync()
    {
        var port = FreePort();
        BackendUrl = $"http://127.0.0.1:{port}/";
        Environment.SetEnvironmentVariable("OBDATEC_BaseSvcUri", BackendUrl);
        Environment.SetEnvironmentVariable("OBDATEC_AppVersionUrl", BackendUrl + "appversion");
        Environment.SetEnvironmentVariable("OBDATEC_SignalRHubUri", BackendUrl.TrimEnd('/'));
        Environment.SetEnvironmentVariable("OBDATEC_RadarConfig__Endpoint", BackendUrl + "radar/");
        Environment.SetEnvironmentVariable("OBDATEC_ChaseEncryptionUrl", BackendUrl + "chase");
        Environment.SetEnvironmentVariable("DEVICE_DATA_DIR", Directory.CreateTempSubdirectory().FullName);
        Backend = await BackendServer.StartAsync(port);
        Window = DeviceHost.Start();
        FirstPage = DeviceHost.FirstPage(Window);
        FirstLocation = await OnMain(() => Shell.Current.CurrentState.Location.OriginalString);
    }

    public async Task DisposeAsync()
    {
        requests.Dispose();
        await Backend.DisposeAsync();
    }

    static int FreePort()
    {
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    public static T Get<T>() => ServicesProvider.GetRequiredService<T>();

    public static Task OnMain(Func<Task> work) => OnMain(async () => { await work(); return true; });

    public static Task<T> OnMain<T>(Func<T> work) => OnMain(() => Task.FromResult(work()));

    // The test goes on off the main thread (as a test does), whichever thread finished the work.
    static Task<T> OnMain<T>(Func<Task<T>> work)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Application.Current.Dispatcher.Dispatch(async () =>
        {
            try { done.SetResult(await work()); }
            catch (Exception e) { done.SetException(e); }
        });
        return done.Task.WaitAsync(Timeout);
    }

    /// <summary>Runs a command as a tap does, on the main thread, and waits for it to finish.</summary>
    public static Task Run(ICommand command, object parameter = null) => OnMain(async () =>
    {
        if (command is IAsyncRelayCommand asyncCommand)
            await asyncCommand.ExecuteAsync(parameter);
        else
            command.Execute(parameter);
    });

    /// <summary>Taps a command that waits on the user (a dialog, a popup): the test answers it, then awaits the task.</summary>
    public static Task Tap(ICommand command, object parameter = null) => Run(command, parameter);

    public static async Task<T> Until<T>(Func<T> value, string what) where T : class
    {
        var end = DateTime.UtcNow + Timeout;
        while (DateTime.UtcNow < end)
        {
            if (await OnMain(value) is { } found)
                return found;
            await Task.Delay(100);
        }
        throw new TimeoutException($"No {what} within {Timeout.TotalSeconds} s");
    }

    /// <summary>The pages on screen: the shell's current page, the modal pages and the popups over it.</summary>
    public static IEnumerable<Page> Shown() =>
        new[] { Shell.Current?.CurrentPage }
            .Concat(Shell.Current?.Navigation.ModalStack ?? [])
            .Concat(MopupService.Instance.PopupStack)
            .Where(p => p != null);

    /// <summary>The view model of the page on screen once it shows one of type T.</summary>
    public static Task<T> Showing<T>() where T : class =>
        Until(() => Shown().Select(p => p.BindingContext).OfType<T>().LastOrDefault(), typeof(T).Name);

    /// <summary>
    /// Opens a tab at its root as the user taps it; the first time, its page is made and
    /// appears as the platform does it. On the tab already shown, the closed sign-in page over it uncovers it.
    /// </summary>
    public static async Task<T> Tab<T>(string tab) where T : class
    {
        var shown = await OnMain(() => Shell.Current.CurrentState.Location.OriginalString.EndsWith("/" + tab));
        await OnMain(() => Get<INavigationService>().NavigateToAsync("//" + tab));
        await OnMain(async () =>
        {
            var content = (IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem;
            if (content.Page == null)
                content.GetOrCreateContent().SendAppearing();
            else if (shown && Shell.Current.Navigation.NavigationStack.Count == 1)
            {
                content.Page.SendDisappearing();
                content.Page.SendAppearing();
            }
            await Shell.Current.Navigation.PopToRootAsync(false);
        });
        return await Showing<T>();
    }

    /// <summary>Navigates as the app does (MauiNavigationService) and gives the page's view model.</summary>
    public static async Task<T> Open<T>(object parameters = null) where T : class
    {
        await OnMain(() => Get<INavigationService>().NavigateToAsync(typeof(T).Name, parameters));
        return await Showing<T>();
    }

    /// <summary>Waits for the app's dialog on top offering <paramref name="tap"/> (any when null), taps that button (the first when null) and gives the dialog's texts.</summary>
    public static async Task<List<string>> Dialog(string tap = null)
    {
        Func<Button, bool> offered = b => b.CommandParameter is DialogButtonItem item && (tap == null || item.Title == tap);
        var dialog = await Until(() => Shown().OfType<CustomDialogView>().LastOrDefault() is { } d && Tree(d).OfType<Button>().Any(offered) ? d : null,
            tap == null ? "dialog" : $"dialog with {tap}");
        return await OnMain(() =>
        {
            var all = Tree(dialog).ToList();
            var texts = all.Select(e => e switch { Label l => l.Text ?? l.FormattedText?.ToString(), Button b => b.Text, _ => null })
                .Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            var button = all.OfType<Button>().First(offered);
            ((IButtonController)button).SendClicked();
            return texts;
        });
    }

    /// <summary>The element and all the views under it.</summary>
    public static IEnumerable<Element> Tree(Element element) =>
        new[] { element }.Concat(((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().SelectMany(Tree));

    public static string NewEmail() => $"user{Interlocked.Increment(ref users)}.{Guid.NewGuid():N}@example.com";

    /// <summary>A new account, signed in through the app's account service as sign-up leaves it.</summary>
    public static async Task<string> SignedInAsync()
    {
        var email = NewEmail();
        await Get<IAccountService>().CreateAccountAsync(new SignupRequest
        {
            FirstName = "Ada", LastName = "Lovelace", Email = email, Password = "Secret#123", PhoneNumber = "5555550100", ZipCode = "10001"
        });
        return email;
    }
}
