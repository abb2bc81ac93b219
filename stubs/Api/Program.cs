// Stand-in for the app's backend: the REST routes of the Refit interfaces (src/Services/RestApis),
// the SignalR hub "NotificationHub", the app-version check and Radar's REST API, in memory on
// 127.0.0.1, seeded from seed.json. Payment processors behind it decline unless a test's call sets
// ApprovePayments; outside sign-in is refused.
global using Newtonsoft.Json;
global using CommunityToolkit.Mvvm.ComponentModel;
global using OBDATEC.Mobile.CX.Dtos;
global using OBDATEC.Mobile.CX.Dtos.FoodLocker;
global using OBDATEC.Mobile.CX.Dtos.Fees;
global using OBDATEC.Mobile.CX.Dtos.Pricing;
global using OBDATEC.Mobile.CX.Maui.Services.Radar;
global using OBDATEC.Mobile.CX.Maui.Exceptions;
using Newtonsoft.Json.Linq;
using Microsoft.AspNetCore.SignalR;

namespace OBDATEC.Stubs.Api;

public static class Program
{
    public static async Task Main()
    {
        var port = int.TryParse(Environment.GetEnvironmentVariable("OBDATEC_API_PORT"), out var p) ? p : 5080;
        await using var server = await BackendServer.StartAsync(port);
        Console.WriteLine($"Backend stand-in listening on {server.Address} (Ctrl+C stops it)");
        await server.WaitForShutdownAsync();
    }
}

/// <summary>The running backend; tests start it in-process and flip its switches.</summary>
public sealed class BackendServer : IAsyncDisposable, IDisposable
{
    private readonly WebApplication app;
    private readonly Timer ticker;

    private BackendServer(WebApplication app, Store store, int port)
    {
        this.app = app;
        Store = store;
        Address = $"http://127.0.0.1:{port}/";
        ticker = new Timer(_ => Store.Tick(), null, 250, 250);
    }

    public string Address { get; }
    public Store Store { get; }

    /// <summary>Test-only switch: the payment processors (card, PayPal, Google Pay, Paze) approve.</summary>
    public bool ApprovePayments { get => Store.ApprovePayments; set => Store.ApprovePayments = value; }

    /// <summary>How long an order stays in each status before it moves on.</summary>
    public TimeSpan StatusStep { get => Store.StatusStep; set => Store.StatusStep = value; }

    /// <summary>The mail the backend would have sent (MFA codes, temporary passwords).</summary>
    public IReadOnlyList<Mail> Outbox { get { lock (Store) return Store.Outbox.ToList(); } }

    public Task WaitForShutdownAsync() => app.WaitForShutdownAsync();

    public void AdvanceOrder(long orderId) { lock (Store) Store.Advance(orderId); Store.Flush(); }

    public static async Task<BackendServer> StartAsync(int port = 5080)
    {
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.ClearProviders();
        builder.Services.AddSignalR();
        var store = Store.Load();
        builder.Services.AddSingleton(store);
        var app = builder.Build();
        app.MapHub<NotificationHub>("/NotificationHub");
        store.Hub = app.Services.GetRequiredService<IHubContext<NotificationHub>>();
        AppRoutes.Map(app);
        AccountRoutes.Map(app);
        MenuRoutes.Map(app);
        OrderRoutes.Map(app);
        RewardRoutes.Map(app);
        PaymentRoutes.Map(app);
        await app.StartAsync();
        return new BackendServer(app, store, port);
    }

    public async ValueTask DisposeAsync()
    {
        await ticker.DisposeAsync();
        await app.StopAsync();
        await app.DisposeAsync();
    }

    public void Dispose() => DisposeAsync().AsTask().GetAwaiter().GetResult();
}

public record Mail(string To, string Subject, string Body);

/// <summary>A failed call: its HTTP status and the body the app's BaseService reads (Code, Message, Metadata).</summary>
public class ApiError(int status, int code, string message = null, Dictionary<string, string> metadata = null) : Exception(message ?? ((ErrorCode)code).ToString())
{
    public int Status { get; } = status;
    public object Body => new { Code = code, Message, Metadata = metadata };

    public static ApiError Bad(ErrorCode code, string message = null) => new(400, (int)code, message);
    public static ApiError NotFound(ErrorCode code) => new(404, (int)code);
}

/// <summary>One request as the handlers see it.</summary>
public class Call(HttpContext http, Store store, string body, IFormCollection form)
{
    public HttpContext Http { get; } = http;
    public Store S { get; } = store;
    public string BodyText { get; } = body;
    public IFormCollection Form { get; } = form;
    public Account User { get; set; }

    public string Route(string key) => Http.Request.RouteValues[key]?.ToString();
    public long Id(string key = "id") => long.TryParse(Route(key), out var v) ? v : throw ApiError.Bad(ErrorCode.IncorrectRequestParams);
    public string Query(string key) => Http.Request.Query.TryGetValue(key, out var v) ? v.ToString() : null;
    public double? QueryDouble(string key) => double.TryParse(Query(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : null;
    public int? QueryInt(string key) => int.TryParse(Query(key), out var v) ? v : null;
    public List<int> QueryIds(string key) => (Query(key) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(int.Parse).ToList();
    public string Header(string key) => Http.Request.Headers.TryGetValue(key, out var v) ? v.ToString() : null;

    /// <summary>A bare string body: Refit sends a string as it is, a JSON client sends it quoted.</summary>
    public string BodyString() => BodyText?.TrimStart().StartsWith('"') == true ? JsonConvert.DeserializeObject<string>(BodyText) : BodyText;

    public T Body<T>() => string.IsNullOrWhiteSpace(BodyText) ? throw ApiError.Bad(ErrorCode.IncorrectRequestParams) : JsonConvert.DeserializeObject<T>(BodyText);

    /// <summary>The device the DeviceInfo header names: its DeviceId when it holds UserDeviceInfo JSON, else the header itself.</summary>
    public string DeviceId()
    {
        var header = Header("DeviceInfo");
        if (string.IsNullOrEmpty(header)) return null;
        try { return JsonConvert.DeserializeObject<UserDeviceInfo>(header)?.DeviceId ?? header; }
        catch (JsonException) { return header; }
    }
}

public static class Http
{
    /// <summary>
    /// Maps one route. The handler runs under the store's lock; what it returns goes out as JSON
    /// written by Newtonsoft with default settings, null as an empty 200. With auth, a request
    /// without a known bearer token gets 401.
    /// </summary>
    public static void On(this WebApplication app, string method, string pattern, Func<Call, object> handler, bool auth = false) =>
        app.MapMethods(pattern, new[] { method }, async (HttpContext ctx) =>
        {
            var store = ctx.RequestServices.GetRequiredService<Store>();
            string body = null;
            IFormCollection form = null;
            if (ctx.Request.HasFormContentType) form = await ctx.Request.ReadFormAsync();
            else body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            var call = new Call(ctx, store, body, form);
            object result;
            try
            {
                lock (store)
                {
                    call.User = store.UserByToken(call.Header("Authorization"));
                    if (auth && call.User == null) throw new ApiError(401, (int)ErrorCode.SessionExpired);
                    result = handler(call);
                }
            }
            catch (ApiError e)
            {
                ctx.Response.StatusCode = e.Status;
                result = e.Body;
            }
            catch (Exception e) when (e is JsonException or FormatException or OverflowException)
            {
                ctx.Response.StatusCode = 400;
                result = new ApiError(400, (int)ErrorCode.IncorrectRequestParams, e.Message).Body;
            }
            store.Flush();
            if (result == null) return;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(JsonConvert.SerializeObject(result));
        });

    /// <summary>A DTO with members its class lacks yet: the DTO's JSON plus the extra properties.</summary>
    public static JObject With(object dto, object extra)
    {
        var json = JObject.FromObject(dto);
        json.Merge(JObject.FromObject(extra));
        return json;
    }
}

/// <summary>The hub the app connects to; each signed-in connection joins its user's group.</summary>
public class NotificationHub(Store store) : Hub
{
    public override async Task OnConnectedAsync()
    {
        var http = Context.GetHttpContext();
        var token = http?.Request.Query["access_token"].ToString();
        if (string.IsNullOrEmpty(token)) token = http?.Request.Headers.Authorization.ToString();
        Account user;
        lock (store) user = store.UserByToken(token);
        if (user != null) await Groups.AddToGroupAsync(Context.ConnectionId, user.Id);
        var guid = http?.Request.Query["orderGuid"].ToString();
        if (!string.IsNullOrEmpty(guid)) await Groups.AddToGroupAsync(Context.ConnectionId, guid);
        await base.OnConnectedAsync();
    }
}

/// <summary>The settings, content, FAQ, feedback, app-version and Radar routes.</summary>
public static class AppRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("GET", "/application/settings/{collection}", c => c.S.Seed.Settings.GetValueOrDefault(c.Route("collection")) ?? throw ApiError.NotFound(ErrorCode.SettingsNotFound));
        app.On("GET", "/application/settings/{collection}/items/{slug}", c =>
            c.S.Seed.Settings.GetValueOrDefault(c.Route("collection"))?.FirstOrDefault(s => (string)s["Slug"] == c.Route("slug")) ?? throw ApiError.NotFound(ErrorCode.SettingsNotFound));
        app.On("GET", "/application/faqs", c => c.S.Seed.Faqs);
        app.On("GET", "/application/dashboard-cards", c => c.S.Seed.DashboardCards);
        app.On("GET", "/application/content/{slug}", c => c.S.Seed.Content.GetValueOrDefault(c.Route("slug")) ?? throw ApiError.NotFound(ErrorCode.ContentNotFound));
        app.On("GET", "/application/marketing_images", c => c.S.Seed.MarketingImages);
        app.On("GET", "/application/start_order_images", c => c.S.Seed.MarketingImages);
        app.On("GET", "/application/order_status_contents", c => c.S.Seed.OrderStatusImages);
        app.On("GET", "/application/order_config", c => c.S.Seed.OrderConfig);
        app.On("GET", "/application/feedback-values", c => c.S.Seed.FeedbackValues);
        app.On("POST", "/application/feedbacks", c =>
        {
            var data = c.Form?["data"].ToString();
            var feedback = JsonConvert.DeserializeObject<FeedbackRequest>(string.IsNullOrEmpty(data) ? c.BodyText ?? "" : data)
                ?? throw ApiError.Bad(ErrorCode.IncorrectRequestParams);
            c.S.Feedbacks.Add(feedback);
            return Http.With(new FeedbackResponse(), new { Id = c.S.Feedbacks.Count, HasAttachment = c.Form?.Files.Count > 0 });
        });

        // Version check: under the minimum the app is offline for this version, under the latest it is deprecated.
        app.On("GET", "/appversion/{name}/{version}", c =>
        {
            var v = c.S.Seed.AppVersions.FirstOrDefault(a => string.Equals(a.Name, c.Route("name"), StringComparison.OrdinalIgnoreCase))
                ?? throw ApiError.NotFound(ErrorCode.NoData);
            if (!Version.TryParse(c.Route("version"), out var asked)) throw ApiError.Bad(ErrorCode.IncorrectRequestParams);
            var status = asked < Version.Parse(v.Minimum) ? AppStatus.Offline : asked < Version.Parse(v.Latest) ? AppStatus.Deprecated : AppStatus.Live;
            return new AppVersionStatus { ComponentName = v.Name, Status = status };
        });

        // Radar's REST API: address autocomplete from the seed's addresses, nearest first; trips keep their metadata.
        app.On("GET", "/radar/search/autocomplete", c =>
        {
            // The app form-encodes the text and escapes it again before its client escapes the query: undo each layer.
            var query = c.Query("query") ?? "";
            for (var last = ""; last != query;) query = Uri.UnescapeDataString(last = query).Replace('+', ' ');
            var near = (c.Query("near") ?? "").Split(',').Select(s => double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : (double?)null).ToList();
            var found = c.S.Seed.RadarAddresses.Where(a => a.FormattedAddress.Contains(query, StringComparison.OrdinalIgnoreCase));
            if (near.Count == 2 && near[0].HasValue && near[1].HasValue)
                found = found.OrderBy(a => Store.Miles(near[0].Value, near[1].Value, a.Latitude, a.Longitude));
            return new { Addresses = found.Take(c.QueryInt("limit") ?? 10).ToList() };
        });
        app.On("PATCH", "/radar/trips/{id}", c =>
        {
            if (string.IsNullOrWhiteSpace(c.Header("Authorization"))) throw new ApiError(401, 401, "A Radar key is needed.");
            var update = c.Body<TripUpdateRequest>();
            var trip = c.S.Trips.TryGetValue(c.Route("id"), out var t) ? t : c.S.Trips[c.Route("id")] = new Dictionary<string, object>();
            foreach (var kv in update.Metadata ?? new()) trip[kv.Key] = kv.Value;
            return new { meta = new { code = 200 }, trip = new { externalId = c.Route("id"), metadata = trip } };
        });
    }
}
