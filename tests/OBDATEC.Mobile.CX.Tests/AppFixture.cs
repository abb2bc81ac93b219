extern alias api;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Windows.Input;
using api::OBDATEC.Stubs.Api;
using CommunityToolkit.Mvvm.Input;
using Host;
using Mopups.Services;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Resources;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Location;
using OBDATEC.Mobile.CX.Maui.Services.Navigation;
using OBDATEC.Mobile.CX.Maui.ViewModels.Customization;
using OBDATEC.Mobile.CX.Maui.ViewModels.Location;
using OBDATEC.Mobile.CX.Maui.ViewModels.Menu;
using OBDATEC.Mobile.CX.Maui.ViewModels.Order;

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
    static int requestsRunning;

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
            ActivityStarted = _ => Interlocked.Increment(ref requestsRunning),
            ActivityStopped = activity =>
            {
                Requests.Enqueue((activity.GetTagItem("url.full") as string, activity.GetTagItem("http.response.status_code")));
                Interlocked.Decrement(ref requestsRunning);
            }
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

    /// <summary>The page's view model once its loads are over, as the user sees it before tapping.</summary>
    public static async Task<T> Settled<T>() where T : class
    {
        var shown = await Showing<T>();
        await Idle();
        return shown;
    }

    /// <summary>The page on screen whose view model is <paramref name="viewModel"/>.</summary>
    public static Task<Page> PageOf(object viewModel) =>
        Until(() => Shown().LastOrDefault(p => p.BindingContext == viewModel), viewModel.GetType().Name + "'s page");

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
            if (!MadeAndShown(content) && shown && Shell.Current.Navigation.NavigationStack.Count == 1)
            {
                content.Page.SendDisappearing();
                content.Page.SendAppearing();
            }
            await Shell.Current.Navigation.PopToRootAsync(false);
        });
        return await Showing<T>();
    }

    // The shell content's page is made and appears on its first visit, as the platform's renderer does (once: the shell may
    // make it appear itself, when a navigation waits for it); false when it was there.
    static bool MadeAndShown(IShellContentController content)
    {
        if (content.Page != null)
            return false;
        var appeared = false;
        EventHandler appearing = (_, _) => appeared = true;
        ((BaseShellItem)content).Appearing += appearing;
        var page = content.GetOrCreateContent();
        ((BaseShellItem)content).Appearing -= appearing;
        if (!appeared)
            page.SendAppearing();
        return true;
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
            var texts = Texts(dialog).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            var button = Tree(dialog).OfType<Button>().First(offered);
            ((IButtonController)button).SendClicked();
            return texts;
        });
    }

    /// <summary>
    /// Types into the field under <paramref name="root"/> whose placeholder, automation id or title is
    /// <paramref name="field"/>, as the user does: it takes the focus, clears, gets the text one
    /// character at a time (its mask applies) and loses the focus. Gives the text the field shows.
    /// </summary>
    public static Task<string> Type(Element root, string field, string text) => OnMain(() =>
    {
        var input = Tree(root).OfType<InputView>().First(i => i.IsVisible && Names(i).Contains(field));
        ((IView)input).IsFocused = true;
        input.Text = "";
        foreach (var c in text)
            input.Text += c;
        ((IView)input).IsFocused = false;
        return input.Text;
    });

    static IEnumerable<string> Names(InputView input) =>
        new[] { input.Placeholder, input.AutomationId }.Concat(Ancestors(input).OfType<CustomBaseInputView>().SelectMany(v => new[] { v.TitleText, v.PlaceholderText, v.AutomationId }));

    static IEnumerable<Element> Ancestors(Element element)
    {
        for (var e = element.Parent; e != null; e = e.Parent)
            yield return e;
    }

    /// <summary>The visible button under <paramref name="root"/> showing <paramref name="text"/>.</summary>
    public static Task<Button> ButtonOf(Element root, string text) =>
        Until(() => Tree(root).OfType<Button>().FirstOrDefault(b => b.Text == text && b.IsVisible && Ancestors(b).OfType<VisualElement>().All(a => a.IsVisible)), $"button {text}");

    /// <summary>
    /// Taps the button under <paramref name="root"/> showing <paramref name="text"/> as the user does;
    /// a disabled button can't be tapped. Ends when its command has run: for a command that waits on
    /// the user (a dialog, a popup), start it, answer, then await.
    /// </summary>
    public static async Task Press(Element root, string text)
    {
        var button = await ButtonOf(root, text);
        var running = await OnMain<Task>(() =>
        {
            if (!button.IsEnabled)
                throw new InvalidOperationException($"The button {text} is disabled");
            ((IButtonController)button).SendClicked();
            return (button.Command as IAsyncRelayCommand)?.ExecutionTask ?? Task.CompletedTask;
        });
        await running.WaitAsync(Timeout);
    }

    /// <summary>Taps the visible text <paramref name="text"/> under <paramref name="root"/>: the nearest tap gesture on it or around it runs.</summary>
    public static Task Touch(Element root, string text) => OnMain(() =>
    {
        var label = Tree(root).OfType<Label>().First(l => (l.Text ?? l.FormattedText?.ToString()) == text && l.IsVisible);
        SendTapped(new[] { label }.Concat(Ancestors(label)).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()));
        return 0;
    });

    // The view's first tap gesture runs, as the platform raises it.
    static void SendTapped(View view) =>
        typeof(TapGestureRecognizer).GetMethod("SendTapped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(view.GestureRecognizers.OfType<TapGestureRecognizer>().First(), [view, null]);

    /// <summary>Picks the first item matching <paramref name="item"/> in a list under <paramref name="root"/>, as a tap on it selects it.</summary>
    public static Task Select<T>(Element root, Func<T, bool> item) => OnMain(() =>
    {
        var list = Tree(root).OfType<SelectableItemsView>().First(l => l.ItemsSource?.OfType<T>().Any(item) == true);
        list.SelectedItem = list.ItemsSource.OfType<T>().First(item);
        return 0;
    });

    /// <summary>The element and all the views under it.</summary>
    public static IEnumerable<Element> Tree(Element element) =>
        new[] { element }.Concat(((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().SelectMany(Tree));

    /// <summary>The texts the labels and buttons under <paramref name="root"/> show, in the order they are drawn.</summary>
    public static IEnumerable<string> Texts(Element root) =>
        Tree(root).Select(e => e switch { Label l => l.Text ?? l.FormattedText?.ToString(), Button b => b.Text, _ => null }).Where(t => t != null);

    public static string NewEmail() => $"user{Interlocked.Increment(ref users)}.{Guid.NewGuid():N}@example.com";

    /// <summary>
    /// Waits until the app has had no request under way for a moment, as a user waits for the screens
    /// before to load: a load still running for the previous user would end the next one's session.
    /// </summary>
    public static async Task Idle()
    {
        var end = DateTime.UtcNow + Timeout;
        for (var quiet = 0; quiet < 3 && DateTime.UtcNow < end; await Task.Delay(100))
            quiet = Volatile.Read(ref requestsRunning) == 0 ? quiet + 1 : 0;
    }

    /// <summary>A new account, signed in through the app's account service as sign-up leaves it.</summary>
    public static async Task<string> SignedInAsync()
    {
        await Idle();
        var email = NewEmail();
        await Get<IAccountService>().CreateAccountAsync(new SignupRequest
        {
            FirstName = "Tamsin", LastName = "Orchard", Email = email, Password = "Secret#123", PhoneNumber = "5555550100", ZipCode = "10001"
        });
        return email;
    }

    /// <summary>
    /// Picks <paramref name="item"/> (as the picker shows it) in the visible picker under <paramref name="root"/> titled
    /// <paramref name="title"/>, as the device's picker dialog does: the picker takes the focus, the item is chosen, Done runs
    /// its DoneButtonCommand with it and the picker loses the focus. Ends when that command has run.
    /// </summary>
    public static async Task Pick(Element root, string title, string item)
    {
        var running = await OnMain<Task>(() =>
        {
            var picker = Tree(root).OfType<Picker>().First(p => p.IsVisible && (p.Title == title || (p as ExtendedPicker)?.TitleText == title));
            ((IView)picker).IsFocused = true;
            picker.SelectedIndex = picker.Items.IndexOf(item);
            var done = (picker as ExtendedPicker)?.DoneButtonCommand;
            done?.Execute(picker.SelectedItem);
            ((IView)picker).IsFocused = false;
            return (done as IAsyncRelayCommand)?.ExecutionTask ?? Task.CompletedTask;
        });
        await running.WaitAsync(Timeout);
    }

    /// <summary>The tab the app went to by itself, shown as the platform shows it: its page made and shown on the first visit.</summary>
    public static async Task<T> TabOpened<T>(string tab) where T : class
    {
        await Until(() => Shell.Current.CurrentState.Location.OriginalString.EndsWith("/" + tab) ? tab : null, tab);
        await OnMain(() => MadeAndShown((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem));
        return await Showing<T>();
    }

    /// <summary>
    /// The view a list under <paramref name="root"/> draws for its first item matching <paramref name="item"/>:
    /// made from the list's item template, in the list, as the platform makes it when the item comes into view.
    /// </summary>
    public static Task<View> ItemView<T>(Element root, Func<T, bool> item) => OnMain(() =>
    {
        IEnumerable<object> Items(ItemsView list) => list.ItemsSource?.Cast<object>()
            .SelectMany(i => list is GroupableItemsView { IsGrouped: true } && i is System.Collections.IEnumerable group ? group.Cast<object>() : [i]) ?? [];
        var list = Tree(root).OfType<ItemsView>().First(l => Items(l).OfType<T>().Any(item));
        var found = Items(list).OfType<T>().First(item);
        var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(found, list) : list.ItemTemplate;
        var view = (View)template.CreateContent();
        view.BindingContext = found;
        view.Parent = list;
        return view;
    });

    /// <summary>On the store picker, the first store found by its zip code: its Order now.</summary>
    public static async Task PickStore(LocationViewModel location)
    {
        var pickup = location.PickupModeViewModel;
        await OnMain(() => pickup.SearchBarText = "78205");
        await Run(pickup.SearchBarSearchCommand);
        await Run(pickup.LocationCTAButtonTappedCommand, await Until(() => pickup.ActiveLocations.FirstOrDefault(), "a store"));
    }

    /// <summary>
    /// On the Order tab's store list, the first store's Order now; the dish its menu search for <paramref name="search"/>
    /// suggests first is added to the order at <paramref name="price"/>, then the cart's Continue to checkout.
    /// </summary>
    public static async Task OrderFromMenuAsync(string search, decimal price)
    {
        await PickStore(await Tab<LocationViewModel>("Order"));
        var menu = await Showing<CategoriesViewModel>();
        await Run(menu.SearchCommandCommand, search);
        await OnMain(() => menu.SelectedRecipeItem = menu.Suggestions[0]);
        await Press(await PageOf(await Showing<CustomizeViewModel>()), $"ADD TO ORDER | {price:C2}");
        await Press(await PageOf(await Settled<MyOrderViewModel>()), AppStrings.ContinueToCheckout);
    }

    /// <summary>Taps <paramref name="view"/>, a control drawn without text (a switch): the first tap gesture on it or under it runs.</summary>
    public static Task TapOn(View view) => OnMain(() =>
    {
        SendTapped(Tree(view).OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()));
        return 0;
    });

    /// <summary>
    /// Puts the recipes in the cart at store 101 as the customize page saves them (with the pickup method the
    /// store card or pickup method page saves, and the delivery address), and shows the cart once it has loaded.
    /// </summary>
    public static async Task<MyOrderViewModel> CartAsync(PickupType? pickupType, int[] recipeIds, ExpandedDeliveryAddressResponse deliverTo = null)
    {
        var location = (await Get<ILocationsService>().SearchAsync("78205", 25)).Locations.First(l => l.Id == 101);
        var cart = Get<IShoppingCartService>();
        var meal = new UserMeal { Recipes = recipeIds.Select(id => new MealRecipe { ClientId = Guid.NewGuid().ToString(), RecipeId = id, Quantity = 1, Customizations = [] }).ToList() };
        await OnMain(async () =>
        {
            await cart.ClearCacheAsync();
            var store = location.GetUnitLocationService();
            await cart.SaveLocationAsync(store);
            if (deliverTo != null)
                await cart.SaveDeliveryAddressAsync(deliverTo);
            if (pickupType != null)
                await cart.SavePickupTypeAsync(store.MobileOrderingPickupTypes.First(p => p.PickupType == pickupType));
            await cart.SaveUserMealAsync(meal, location.Id);
            await Get<INavigationService>().NavigateToMyOrderViewAsync(null);
        });
        await Until(() => Shown().Select(p => p.BindingContext).OfType<MyOrderViewModel>()
            .FirstOrDefault(c => c.CartItemViewModels.Select(i => i.ClientId).SequenceEqual(meal.Recipes.Select(r => r.ClientId))), "cart items");
        return await Settled<MyOrderViewModel>();
    }

    /// <summary>The cart with the recipes at the store, then through checkout's pickup time (ASAP) to the checkout page.</summary>
    public static async Task<CheckoutViewModel> CheckoutAsync(PickupType pickupType, params int[] recipeIds)
    {
        var cart = await CartAsync(pickupType, recipeIds);
        await Press(await PageOf(cart), AppStrings.ContinueToCheckout);
        var time = await Settled<PickupTimeViewModel>();
        await OnMain(() => time.SelectedPickupTimeItem = time.PickupTimeItems.First(i => i.IsASAP));
        return await Settled<CheckoutViewModel>();
    }
}
