/*
 * Backs a modal page that shows a web page and waits for it to return a base64 token.
 * InitializeAsync asks the account service for a token response and turns it into the bound
 * Headers, Source, Host and, when cookie text is present, a CookieContainer. After each
 * navigation, UrlNavigatedAsync reads the page body through Script and, if it is valid base64,
 * sends it back to the account service and pops the page. Service errors go to ExceptionHandler,
 * while the busy flag is cleared either way.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using OBDATEC.Mobile.CX.Dtos.PopID;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Services.Account;
using OBDATEC.Mobile.CX.Maui.Services.Platform;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;
using Cookie = System.Net.Cookie;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.ModalPopups;

public partial class PopIdViewModel : BaseViewModel
{
    private readonly IAccountService accountService;
    private readonly IStatusBarService statusBarService;

    [ObservableProperty]
    private int statusBarHeight;

    [ObservableProperty]
    [NotNull]
    private string source;

    [ObservableProperty]
    [NotNull]
    private string host;

    [ObservableProperty]
    [NotNull]
    private Dictionary<object, object> headers;

    [ObservableProperty]
    [NotNull]
    private CookieContainer cookieContainer;

    /// <summary>
    /// The view must assign this before any navigation completes, because UrlNavigatedAsync calls
    /// it directly.
    /// </summary>
    public IEvaluateJavaScript Script { get; set; }

    public PopIdViewModel(IAccountService accountService, IStatusBarService statusBarService)
    {
        this.accountService = accountService;
        this.statusBarService = statusBarService;

        // Only iOS reads the status bar height, so elsewhere it stays 0.
        if (IsiOS)
        {
            StatusBarHeight = this.statusBarService.Height;
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        var popIdToken = await GetPopIdTokenResponseAsync();
        // The response is null when the request threw, leaving Headers, Source and Host unset and
        // the page blank.
        if (popIdToken == null)
        {
            return;
        }

        Headers = new Dictionary<object, object>
        {
            { "data", popIdToken.Token }
        };

        SetSourceAndCookie(popIdToken);
    }

    [RelayCommand]
    private async Task UrlNavigatedAsync(WebNavigatedEventArgs webNavigatedEventArgs)
    {
        var jsFunction = "document.getElementsByTagName('body')[0].textContent";
        var response = await Script.EvaluateJavaScriptAsync(jsFunction);
        // The evaluated result can come back quoted, so surrounding quotes are trimmed, e.g.
        // "abc=" becomes abc=.
        var content = response?.Trim('"');
        // Pages whose body is not base64 leave the popup open for the next navigation.
        if (content.IsValidBase64())
        {
            await SavePopIdFaceIdAsync(content);

            // Closing happens even if saving failed, since SavePopIdFaceIdAsync handles its own
            // exceptions.
            await CloseModelPopupAsync();
        }
    }

    [RelayCommand]
    private async Task CloseModelPopupAsync()
    {
        await Navigation.PopAsync(animated: true);
    }

    private void SetSourceAndCookie(PopIdTokenResponse response)
    {
        var cookie = response.Cookies;
        var uri = new Uri(response.Uri, UriKind.RelativeOrAbsolute);
        // Without cookie text, CookieContainer keeps whatever value it already had.
        if (!string.IsNullOrEmpty(cookie))
        {
            var cookieContainer = new CookieContainer();
            // The cookie is scoped to the response host and root path and expires one day from
            // local time.
            var cookieValue = new Cookie { Name = "poppay_wburger", Expires = DateTime.Now.AddDays(1), Value = cookie, Domain = uri.Host, Path = "/" };
            cookieContainer.Add(uri, cookieValue);
            CookieContainer = cookieContainer;
        }
        Host = uri.Host;
        Source = uri.ToString();
    }

    private async Task<PopIdTokenResponse> GetPopIdTokenResponseAsync()
    {
        PopIdTokenResponse response = null;

        try
        {
            await SetIsBusyAsync(isBusy: true);

            response = await accountService.GetPopIdTokenAsync();
        }
        catch (Exception exception)
        {
            // The exception is handled here, so callers see a null response instead.
            await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(isBusy: false);
        }

        return response;
    }

    private async Task SavePopIdFaceIdAsync(string token)
    {
        try
        {
            await SetIsBusyAsync(isBusy: true);

            await accountService.SavePopIdFaceIdAsync(new PopIdTokenRequest { Token = token });
        }
        catch (Exception exception)
        {
            await ExceptionHandler.HandleExceptionAsync(exception, ScreenName);
        }
        finally
        {
            await SetIsBusyAsync(isBusy: false);
        }
    }
}
