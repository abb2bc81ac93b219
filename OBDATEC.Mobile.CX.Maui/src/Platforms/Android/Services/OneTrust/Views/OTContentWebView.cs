using System.Globalization;
using System.Net;
using Android.App;
using Android.Systems;
using Android.Net.Http;
using Android.Webkit;
using Java.Interop;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OneTrust;
using OneTrust.CMPSDK;
using WebView = Android.Webkit.WebView;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Services.OneTrust.Views;

/// <summary>
/// Extends WebViewClient. The WebView calls its overrides, and it keeps per-screen cached state
/// between those callbacks.
/// </summary>
class OTContentWebView : WebViewClient
{
    /// <summary>
    /// Every close, accept, reject or back-out command finishes this activity, so one client serves
    /// the screens of a single activity.
    /// </summary>
    private Activity activity;
    /// <summary>
    /// Set only in ShouldInterceptRequest, so every handler talks to the last WebView that issued a
    /// request.
    /// </summary>
    private WebView webView;
    /// <summary>
    /// Reduced per-group consent state built by syncLatestGroups. Each entry holds CustomGroupId,
    /// uiControlState and, when present, uiControlState_LI. It is sent to pages through
    /// groupsChanged.
    /// </summary>
    JArray groupsData;
    /// <summary>
    /// Holds only the SDK data properties whose names contain "color" in any case. Each sync
    /// replaces the whole object instead of merging into it.
    /// </summary>
    JObject bannerColors;
    JObject pcColors;
    JObject vendorColors;
    /// <summary>
    /// Scroll offset of the preference center, restored on its didloaddata command. Every exit
    /// command and every category toggle resets it to 0.
    /// </summary>
    double lastKnownScrollPosition;
    /// <summary>
    /// Kept apart from lastKnownScrollPosition so the purpose details page restores its own offset
    /// without disturbing the preference center's.
    /// </summary>
    double lastKnownScrollPositionPCDetails;
    String bannerData_layoutHeight;
    /// <summary>
    /// Lower-cased, URL-decoded address of the page that last started loading. All the Contains
    /// checks on page names such as "banner.html" rely on it being lower case. It stays null until
    /// the first page starts.
    /// </summary>
    String currentWebPath;

    public OTContentWebView(Activity activity)
    {
        this.activity = activity;
        // Subscribes before the syncs below run, so SDK events fired later keep the caches
        // current.
        sharedInstance.OneTrustEventsSubscription += SDK_Event_Handler;
        // Fills the color caches and, through the preference center sync, groupsData. The page
        // pushes inside these methods do nothing yet because currentWebPath is still null.
        syncLatestBannerDataColors();
        syncLatestPreferenceCenterDataColors();
        syncLatestVendorDataColors();
    }

    public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
    {
        // The decoded, lower-cased copy is used only for tests. The untouched URL kept next is
        // what gets opened, because lower-casing could alter case-sensitive paths or query values.
        string requestURLString = WebUtility.UrlDecode(request.Url.ToString()).ToLower();
        string originalURLString = request.Url.ToString();
        if (
            requestURLString.ToString().StartsWith("https://")
            && !requestURLString.Contains("otsdk")
            && Uri.IsWellFormedUriString(requestURLString, UriKind.Absolute)
           )
        {
            // Opening the browser needs the main thread. Returning true right away cancels the
            // in-view navigation, even though the open itself runs later.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                view.StopLoading();
                Browser.Default.OpenAsync(originalURLString, new BrowserLaunchOptions
                {
                    LaunchMode = BrowserLaunchMode.SystemPreferred,
                    TitleMode = BrowserTitleMode.Show
                });
            });
            return true;
        }


        return false;
    }

    /// <summary>
    /// Recovers from a failed load of the banner or preference center screens by closing the
    /// activity and loading the screen again.
    /// </summary>
    public override void OnReceivedError(WebView view, IWebResourceRequest request, WebResourceError error)
    {
        base.OnReceivedError(view, request, error);

        string requestURLString = WebUtility.UrlDecode(request.Url.ToString()).ToLower();

        // The match is an exact, case-sensitive comparison with the error description text. Other
        // failures only get the base handling.
        if (error.Description.Equals("net::ERR_NAME_NOT_RESOLVED"))
        {
            if (requestURLString.Contains("https://otsdk/banner") || requestURLString.Contains("https://otsdk/preferencecenter"))
            {
                // Failed image loads under these paths are ignored, so a missing picture does not
                // tear down the screen.
                if (!requestURLString.EndsWith(".png")
                 && !requestURLString.EndsWith(".jpeg")
                 && !requestURLString.EndsWith(".jpg"))
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        view.StopLoading();
                        // The activity is finished first, and the reload is queued 300 ms later on
                        // a thread-pool continuation. The banner test runs first, so a URL
                        // matching both paths reloads the banner.
                        activity.Finish();
                        Task.Delay(300).ContinueWith((t) =>
                        {
                            if (requestURLString.Contains("https://otsdk/banner"))
                                OTSDK.SharedInstance.LoadBanner();
                            else if (requestURLString.Contains("https://otsdk/preferencecenter"))
                                OTSDK.SharedInstance.LoadPreferenceCenter(view.Context, null);

                        });
                    });
                }
            }
        }
    }

    /// <summary>
    /// Android calls this method off the UI thread, so every WebView call made from here or from
    /// the command handlers is marshalled with MainThread.BeginInvokeOnMainThread.
    /// </summary>
    public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
    {
        webView = view;

        const string OneTrustCommandPrefix = "https://otsdk/";
        string requestURLString = WebUtility.UrlDecode(request.Url.ToString());

        if (requestURLString.ToUpper().StartsWith(OneTrustCommandPrefix.ToUpper()))
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                view.StopLoading();
            });

            string command = requestURLString.Substring(OneTrustCommandPrefix.Length).ToString();

            processOneTrustCommands(command);

            // Returning null leaves the WebView to handle the request itself. The command has
            // already run synchronously by this point.
            return null;
        }

        return base.ShouldInterceptRequest(view, request);
    }

    public override void OnPageStarted(WebView view, string url, global::Android.Graphics.Bitmap favicon)
    {
        base.OnPageStarted(view, url, favicon);

        // Captures the path before the page's script can send readyfordata or didloaddata. The
        // handlers use it to tell which page's JavaScript functions exist.
        this.currentWebPath = System.Net.WebUtility.UrlDecode(url).ToLower();
    }

    public void resizeWebViewFull()
    {
    }

    public void resizeWebView()
    {
    }

    /// <summary>
    /// Expects "object|action|arg1|...". The object name and the action are compared in lower case,
    /// while arguments keep their case.
    /// </summary>
    private void processOneTrustCommands(String command)
    {
        char delimiter = '|';
        // Text with no '|' is ignored, so a bare "banner" does nothing.
        if (!command.Contains(delimiter.ToString())) return;

        // After the first element is removed, cmdParts[0] is the action and later elements are its
        // arguments. Handlers index those arguments directly, so a command with too few parts
        // throws ArgumentOutOfRangeException.
        var cmdParts = new List<string>(command.Split(delimiter));

        string cmdObjectName = cmdParts[0].ToLower();
        cmdParts.RemoveAt(0);

        switch (cmdObjectName)
        {
            // Age gate commands are accepted but have no effect.
            case "agegate":
                break;
            case "banner":
                processBannerCommands(cmdParts);
                break;
            case "preferencecenter":
                processPreferenceCenterCommands(cmdParts);
                break;
            case "purposedetails":
                processPurposeDetailCommands(cmdParts);
                break;
            case "customillustration":
                processCustomIllustrationCommands(cmdParts);
                break;
            case "sdklist":
                processSDKListCommands(cmdParts);
                break;
            case "vendorlist":
                processVendorListCommands(cmdParts);
                break;
            case "vendordetails":
                processVendorDetailsCommands(cmdParts);
                break;
        }
    }
    /// <summary>
    /// Handles the banner page's handshake: readyfordata asks the page to bind, and didloaddata
    /// answers with colors. It also handles the three buttons that end the banner.
    /// </summary>
    private void processBannerCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":
                // Stores the first argument as the reported layout height, in lower case. Any
                // other arguments are ignored.
                bannerData_layoutHeight = cmdParts[1].ToLower();

                // The colors are serialized before the callback is queued, so a later resync
                // cannot change what this push sends.
                if (bannerColors != null)
                {
                    String bannerColorsString = bannerColors.ToString(Formatting.None);
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.EvaluateJavascript("bannerColorsChanged(" + bannerColorsString + ")", null);
                    });
                }
                break;
            case "close":
                // The SDK call runs on the thread pool, and the activity finishes without waiting
                // for it. The same pattern is used for accept and reject.
                Task.Run(async () =>
                {
                    sharedInstance.bannerClose();
                    await Task.CompletedTask;
                });
                activity.Finish();
                break;
            case "accept":
                Task.Run(async () =>
                {
                    sharedInstance.bannerAccept();
                    await Task.CompletedTask;
                });
                activity.Finish();
                break;
            case "reject":
                Task.Run(async () =>
                {
                    sharedInstance.bannerRejectAll();
                    await Task.CompletedTask;
                });
                activity.Finish();
                break;
        }
    }

    /// <summary>
    /// Drives the preference center: data handshake, scroll memory, category toggles and the exits
    /// that either save, discard or apply bulk consent.
    /// </summary>
    private void processPreferenceCenterCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":

                resizeWebViewFull();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":

                resizeWebViewFull();

                // The scroll position is restored before colors and groups are pushed. Nothing is
                // sent until groupsData has been built and the current page is one whose script
                // defines these functions.
                if (groupsData != null)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                        {
                            webView.EvaluateJavascript($"updateScrollPosition({lastKnownScrollPosition})", null);

                            if (pcColors != null)
                            {
                                webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                            }
                            webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);
                        }
                    });
                }

                // Identity details are pushed whether or not groupsData exists, and only when the
                // SDK returns a non-null object.
                JObject dsidInfo = sharedInstance.getDsIdDetails();

                if (dsidInfo != null)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.EvaluateJavascript("refreshDsidInfo(" + dsidInfo.ToString(Formatting.None) + ")", null);
                    });
                }

                break;
            case "close":
                {
                    lastKnownScrollPosition = 0;
                    // Unlike confirmchoices, this path calls clearOnClose instead of saveChanges,
                    // so pending category toggles are not saved.
                    sharedInstance.clearOnClose();
                    activity.Finish();
                }
                break;
            case "confirmchoices":
                {
                    lastKnownScrollPosition = 0;
                    Task.Run(async () =>
                    {
                        sharedInstance.saveChanges();
                        await Task.CompletedTask;
                    });
                    activity.Finish();
                }
                break;
            case "back":
                {
                    lastKnownScrollPosition = 0;
                    sharedInstance.clearOnClose();
                    resizeWebView();
                    activity.Finish();
                    // GoBack is queued to the main thread and therefore runs after Finish has
                    // already been called.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.GoBack();
                    });
                }
                break;
            case "allowall":
                {
                    lastKnownScrollPosition = 0;
                    Task.Run(async () =>
                    {
                        sharedInstance.preferenceCenterAcceptAll();
                        await Task.CompletedTask;
                    });
                    activity.Finish();
                }
                break;
            case "rejectall":
                {
                    lastKnownScrollPosition = 0;
                    Task.Run(async () =>
                    {
                        sharedInstance.preferenceCenterRejectAll();
                        await Task.CompletedTask;
                    });
                    activity.Finish();
                }
                break;
            case "rememberposition":
                {
                    // The offset comes straight from the page as a number string, such as "120.5".
                    // Double.Parse uses the invariant culture and throws if the value does not
                    // parse.
                    lastKnownScrollPosition = Double.Parse(cmdParts[1], CultureInfo.InvariantCulture);
                }
                break;
            case "updateconsentvalueforcategory":
                {
                    lastKnownScrollPosition = 0;
                    String categoryId = cmdParts[1];
                    // Both "true" and "1" count as on, but the global-group flag accepts only
                    // "true". Both tests are case-sensitive. For example,
                    // "preferencecenter|updateconsentvalueforcategory|C0002|1|false" records C0002
                    // as on and not global.
                    bool categoryState = cmdParts[2].ToString().Equals("true") || cmdParts[2].ToString().Equals("1");
                    bool isGlobalGroup = cmdParts[3].ToString().Equals("true");

                    sharedInstance.updateConsentValueForCategoryOnChangesList(categoryId, categoryState, isGlobalGroup);
                }
                break;
        }
    }

    /// <summary>
    /// Handles the illustration page, which only binds data, resizes and steps back in WebView
    /// history.
    /// </summary>
    private void processCustomIllustrationCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                resizeWebViewFull();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":
                resizeWebViewFull();
                break;
            case "back":
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.GoBack();
                });
                break;
        }
    }

    /// <summary>
    /// Mirrors the preference center handlers for the purpose details page, but uses its own scroll
    /// field. It also adds legitimate-interest toggles.
    /// </summary>
    private void processPurposeDetailCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                resizeWebViewFull();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":
                resizeWebViewFull();

                if (groupsData != null)
                {
                    if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // The order here is scroll, groups, then colors, which differs from
                            // the preference center's order. The page check runs before queuing,
                            // on the current thread.
                            webView.EvaluateJavascript($"updateScrollPosition({lastKnownScrollPositionPCDetails})", null);
                            webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);

                            if (pcColors != null)
                            {
                                webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                            }
                        });
                    }
                }
                break;
            case "back":
                {
                    lastKnownScrollPositionPCDetails = 0;

                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.GoBack();
                    });
                    // After a fixed 400 ms wait, it re-pushes groups and colors if the page
                    // returned to is one of the listed ones. Any toggles made here then show on
                    // the previous screen. The path is read after the delay so that OnPageStarted
                    // can update it first.
                    if (groupsData != null)
                    {
                        Task.Delay(400).ContinueWith((t) =>
                        {
                            if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);
                                    if (pcColors != null)
                                    {
                                        webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                                    }
                                });
                            }
                        });
                    }
                }
                break;
            case "rememberposition":
                {
                    lastKnownScrollPositionPCDetails = Double.Parse(cmdParts[1], CultureInfo.InvariantCulture);
                }
                break;
            case "updateconsentvalueforcategory":
                {
                    String categoryId = cmdParts[1];
                    // Only the exact text "true" turns the category on. Unlike the preference
                    // center handler, "1" does not count.
                    bool newState = cmdParts[2].ToString().Equals("true");
                    bool isGlobalGroup = cmdParts[3].ToString().Equals("true");

                    sharedInstance.updateConsentValueForCategoryOnChangesList(categoryId, newState, isGlobalGroup);
                }
                break;
            case "updateconsentvalueforcategoryli":
                {
                    String categoryId = cmdParts[1];
                    // The second argument is the legitimate-interest state, and only "true" sets
                    // it.
                    bool state_LI = cmdParts[2].ToString().Equals("true");

                    sharedInstance.updateConsentValueForCategoryLegitimateInterestOnChangesList(categoryId, state_LI);
                }
                break;
        }
    }

    /// <summary>
    /// Handles the SDK list page: binding, pushing per-SDK consents, single and bulk toggles, and
    /// two ways back to the previous screen.
    /// </summary>
    private void processSDKListCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                resizeWebViewFull();
                break;
            case "didloaddata":
                {
                    resizeWebViewFull();

                    if (pcColors != null)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                        });
                    }

                    // The SDK consents are read inside the main-thread callback. The page
                    // therefore receives whatever state the SDK holds when the callback runs.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        JObject resultingJSON = sharedInstance.getAllSDKConsents();
                        String resultJSONString = resultingJSON.ToString(Formatting.None);

                        webView.EvaluateJavascript("sdkListConsentsChanged(" + resultJSONString + ")", null);
                    });
                }
                break;
            case "back":
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.GoBack();
                    });
                    // Uses the same delayed re-push as purpose details but waits 300 ms, so the
                    // screen returned to reflects the toggles made in the list.
                    Task.Delay(300).ContinueWith((t) =>
                    {
                        if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);
                                if (pcColors != null)
                                {
                                    webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                                }
                            });
                        }
                    });
                }
                break;
            case "updateconsentvalueforsdk":
                {
                    String cdvID = cmdParts[1];
                    bool newState = cmdParts[2].ToString().Equals("true");

                    sharedInstance.updateConsentValueForSDK(cdvID, newState);
                }
                break;
            case "updateconsentvalueforsdks":
                {
                    // The first argument is passed unchanged, and the second is on only when it is
                    // exactly "true".
                    sharedInstance.updateConsentValueForSDKs(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                }
                break;
            case "updateconsentvaluesandgoback":
                {
                    // A missing or empty identifier skips the update. The command still navigates
                    // back and refreshes the previous screen.
                    if (!String.IsNullOrEmpty(cmdParts[1]))
                    {
                        String cdvID = cmdParts[1];
                        sharedInstance.updateConsentValueForSDK(cdvID);
                    }
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.GoBack();
                    });
                    Task.Delay(300).ContinueWith((t) =>
                    {
                        if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);
                                if (pcColors != null)
                                {
                                    webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                                }
                            });
                        }
                    });
                }
                break;
        }
    }

    /// <summary>
    /// Handles the vendor list page, which has two vendor collections, each with single and bulk
    /// toggles. It also pushes unsaved state and colors once the page has loaded.
    /// </summary>
    private void processVendorListCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                resizeWebViewFull();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":
                resizeWebViewFull();

                JObject unsavedChanges = sharedInstance.getCurrentVendorStateForUI();
                // A state with no properties is not sent, so the page keeps its own defaults.
                if (unsavedChanges.HasValues)
                {
                    var jsonString = unsavedChanges.ToString(Formatting.None);
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.EvaluateJavascript("reflectUnsavedChanges(" + jsonString + ")", null);
                    });
                }

                // The same variable is reused for the Google vendor state. The first state is
                // serialized before its callback is queued, so it is not affected by this reuse.
                unsavedChanges = sharedInstance.getCurrentGoogleVendorStateForUI();
                if (unsavedChanges.HasValues)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.EvaluateJavascript("reflectUnsavedChangesGoogle(" + unsavedChanges.ToString(Formatting.None) + ")", null);
                    });
                }

                if (vendorColors != null)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        webView.EvaluateJavascript("vendorColorsChanged(" + vendorColors.ToString(Formatting.None) + ")", null);
                    });
                }
                break;
            case "updateconsentvalueforvendor":
                {
                    String cdvID = cmdParts[1];
                    bool newState = cmdParts[2].ToString().Equals("true");

                    sharedInstance.updateConsentValueForVendor(cdvID, newState);
                }
                break;
            case "updateconsentvalueforvendors":
                {
                    // The arguments are swapped compared with the single-vendor case: cmdParts[1]
                    // is the state and cmdParts[2] is the first argument to the SDK. For example,
                    // "vendorlist|updateconsentvalueforvendors|true|x" passes "x" with the state
                    // on.
                    sharedInstance.updateConsentValueForVendors(cmdParts[2], cmdParts[1].ToString().Equals("true"));
                }
                break;
            case "updateconsentvalueforgooglevendor":
                {
                    sharedInstance.updateConsentValueForGoogleVendor(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                }
                break;
            case "updateconsentvalueforgooglevendors":
                {
                    // Uses the same swapped order as updateconsentvalueforvendors: cmdParts[1] is
                    // the state and cmdParts[2] is the first argument.
                    sharedInstance.updateConsentValueForGoogleVendors(cmdParts[2], cmdParts[1].ToString().Equals("true"));
                }
                break;
            case "back":
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // Goes back within the WebView when history exists and otherwise closes the
                    // screen. The second argument is read only on the history path, and
                    // resizeWebView runs only when that argument is "banner".
                    if (webView.CanGoBack())
                    {
                        webView.GoBack();
                        if (cmdParts[1].ToString() == "banner")
                        {
                            resizeWebView();
                        }
                    }
                    else
                    {
                        activity.Finish();
                    }
                });
                break;
            case "close":
                activity.Finish();
                break;
        }
    }

    /// <summary>
    /// Handles a single vendor's details page: binding, pushing unsaved vendor state, consent and
    /// legitimate-interest toggles, and going back.
    /// </summary>
    private void processVendorDetailsCommands(List<string> cmdParts)
    {
        switch (cmdParts[0].ToLower())
        {
            case "readyfordata":
                resizeWebViewFull();
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.EvaluateJavascript("doDataBinding()", null);
                });
                break;
            case "didloaddata":
                {
                    resizeWebViewFull();
                    JObject unsavedChanges = sharedInstance.getCurrentVendorStateForUI();
                    if (unsavedChanges.HasValues)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            webView.EvaluateJavascript("reflectUnsavedChanges(" + unsavedChanges.ToString(Formatting.None) + ")", null);
                        });
                    }
                }
                break;
            case "updateconsentvalueforvendor":
                {
                    String cdvID = cmdParts[1];
                    bool newState = cmdParts[2].ToString().Equals("true");

                    sharedInstance.updateConsentValueForVendor(cdvID, newState);
                }
                break;
            case "updateconsentvalueforvendorlegitimateinterest":
                {
                    sharedInstance.updateConsentValueForVendorLegitimateInterest(cmdParts[1], cmdParts[2].ToString().Equals("true"));
                }
                break;
            case "back":
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    webView.GoBack();
                });
                // After 300 ms it re-reads both vendor states on the main thread, so the list page
                // returned to shows changes made on the details page. The second push is queued
                // again, so it runs after the first one.
                Task.Delay(300).ContinueWith((t) =>
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        JObject unsavedChanges = sharedInstance.getCurrentVendorStateForUI();
                        if (unsavedChanges.HasValues)
                        {
                            webView.EvaluateJavascript("reflectUnsavedChanges(" + unsavedChanges.ToString(Formatting.None) + ")", null);
                        }

                        unsavedChanges = sharedInstance.getCurrentGoogleVendorStateForUI();
                        if (unsavedChanges.HasValues)
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                webView.EvaluateJavascript("reflectUnsavedChangesGoogle(" + unsavedChanges.ToString(Formatting.None) + ")", null);
                            });
                        }
                    });
                });
                break;
        }
    }

    /// <summary>
    /// Maps SDK events to cache refreshes. Other event names are ignored.
    /// </summary>
    private void SDK_Event_Handler(object sender, OneTrustEventArgs e)
    {
        var name = e.eventName;

        switch (name)
        {
            case OneTrustEvent.EventNamesEnum.ON_CONSENT_CHANGED_LI:
                {
                    syncLatestVendorDataColors();
                }
                break;
            case OneTrustEvent.EventNamesEnum.ON_DISPLAY_FINISHED:
                {
                    syncLatestBannerDataColors();
                    // The preference center sync also rebuilds groupsData, so this event refreshes
                    // colors and groups together.
                    syncLatestPreferenceCenterDataColors();
                }
                break;
            case OneTrustEvent.EventNamesEnum.ON_GROUP_TREE_UPDATE:
                syncLatestGroups();
                break;
        }
    }

    /// <summary>
    /// Copies the vendor list's color properties into vendorColors and pushes them only when the
    /// vendors page is showing. If the SDK has no vendor list data, the previous colors are kept.
    /// </summary>
    private void syncLatestVendorDataColors()
    {
        String dataSubjectID = sharedInstance.dataSubjectID;
        JObject dataForVendorList = sharedInstance.dataForVendorList;
        if (dataForVendorList != null)
        {
            vendorColors = new JObject();

            var properties = dataForVendorList.Properties().Select(p => p.Name).ToList();
            foreach (string thisProperty in properties)
            {
                // The match ignores case and can appear anywhere in the name. For example,
                // "buttonColor" and "BackgroundColor" are copied, while "title" is not.
                if (thisProperty.ToString().ToLower().Contains("color"))
                {
                    vendorColors[thisProperty] = dataForVendorList[thisProperty];
                }
            }

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // A null currentWebPath matches no "string s" pattern, so nothing is pushed before
                // the first page has started.
                switch (currentWebPath)
                {
                    case String s when s.Contains("vendors.html"):
                        webView.EvaluateJavascript("vendorColorsChanged(" + vendorColors.ToString(Formatting.None) + ")", null);
                        break;
                }
            });
        }
    }

    /// <summary>
    /// Rebuilds bannerColors from the SDK banner data and pushes them when the banner page is
    /// showing. Keys dropped from the SDK data disappear because the object is replaced, not
    /// merged.
    /// </summary>
    private void syncLatestBannerDataColors()
    {
        JObject dataForBanner = sharedInstance.dataForBanner;

        bannerColors = new JObject();

        var properties = dataForBanner.Properties().Select(p => p.Name).ToList();
        foreach (string thisProperty in properties)
        {
            if (thisProperty.ToString().ToLower().Contains("color"))
            {
                bannerColors[thisProperty] = dataForBanner[thisProperty];
            }
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            switch (currentWebPath)
            {
                case String s when s.Contains("banner.html"):
                    webView.EvaluateJavascript("bannerColorsChanged(" + bannerColors.ToString(Formatting.None) + ")", null);
                    break;
            }
        });
    }

    /// <summary>
    /// Rebuilds pcColors and pushes them to the preference center or purpose details pages. It then
    /// rebuilds the group cache, so every color refresh of the preference center also refreshes the
    /// groups.
    /// </summary>
    private void syncLatestPreferenceCenterDataColors()
    {
        JObject dataForPreferenceCenter = sharedInstance.dataForPreferenceCenter;

        pcColors = new JObject();

        var properties = dataForPreferenceCenter.Properties().Select(p => p.Name).ToList();
        foreach (string thisProperty in properties)
        {
            if (thisProperty.ToString().ToLower().Contains("color"))
            {
                pcColors[thisProperty] = dataForPreferenceCenter[thisProperty];
            }
        }

        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (currentWebPath != null)
            {
                if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("purpose-details.html"))
                {
                    webView.EvaluateJavascript("pcColorsChanged(" + pcColors.ToString(Formatting.None) + ")", null);
                }
            }
        });

        syncLatestGroups();
    }

    /// <summary>
    /// Reduces each entry of the SDK's "groups" array to the consent fields the pages bind. For
    /// example, {"CustomGroupId":"C0002","uiControlState":true,"Name":"..."} becomes
    /// {"CustomGroupId":"C0002","uiControlState":true}.
    /// </summary>
    private void syncLatestGroups()
    {
        JObject dataForPreferenceCenter = sharedInstance.dataForPreferenceCenter;

        JArray serializableGroups = new JArray();
        foreach (JObject group in dataForPreferenceCenter["groups"].Children())
        {
            JObject groupMin = new JObject()
            {
                ["CustomGroupId"] = group.GetValue("CustomGroupId"),
                ["uiControlState"] = group.GetValue("uiControlState")
            };

            // The legitimate-interest state is added only when the group has it, so pages can tell
            // groups without it apart.
            if (group.GetValue("uiControlState_LI") != null)
            {
                groupMin["uiControlState_LI"] = group.GetValue("uiControlState_LI");
            }
            serializableGroups.Add(groupMin);
        }

        // Replaces the whole array, so groups removed in the SDK data are no longer sent to the
        // pages.
        groupsData = serializableGroups;

        MainThread.BeginInvokeOnMainThread(() =>
        {
            if (currentWebPath != null)
            {
                if (currentWebPath.Contains("preference-center.html") || currentWebPath.Contains("purpose-details.html") || currentWebPath.Contains("banner.html"))
                {
                    webView.EvaluateJavascript("groupsChanged(" + groupsData.ToString(Formatting.None) + ")", null);
                }
            }
        });
    }

    /// <summary>
    /// Cancels the load for any SSL error it receives, whatever that error is.
    /// </summary>
    public void onReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
    {
        handler.Cancel();
    }
}
