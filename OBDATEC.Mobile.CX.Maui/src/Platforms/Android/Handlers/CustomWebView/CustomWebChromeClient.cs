using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Interop;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Handlers;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;
using Webkit = Android.Webkit;

namespace OBDATEC.Mobile.CX.Maui.Platforms.Android.Handlers.CustomWebView
{
    /// <summary>
    /// Handles new windows, load progress and file or camera picking for CustomWebView. Activity
    /// results come back through request codes registered in
    /// ExtendedActivityResultCallbackRegistry.
    /// </summary>
    public class CustomWebChromeClient : WebChromeClient
    {
        #region Private Members


        /// <summary>
        /// Weak references, so this client does not keep the activity or the handler alive.
        /// </summary>
        private WeakReference<global::Android.App.Activity> _activityRef;
        private WeakReference<CustomWebViewHandler> _handler;

        /// <summary>
        /// Holds every request code this client registered, so each can be unregistered later. It
        /// is null until the first registration.
        /// </summary>
        private List<int> _requestCodes;

        #endregion Private Members

        #region Private Properties

        /// <summary>
        /// Returns null once the handler is collected or has no VirtualView.
        /// </summary>
        private ProgressBar ProgressBar
        {
            get
            {
                return (_handler.TryGetTarget(out var handler) && handler.VirtualView != null) ? handler.ProgressBar : null;
            }
        }

        /// <summary>
        /// Null when the handler is gone, has no VirtualView, or the view is not a CustomWebView.
        /// </summary>
        private global::OBDATEC.Mobile.CX.Maui.Controls.CustomWebView CustomWebView
        {
            get
            {
                return (_handler.TryGetTarget(out var handler) && handler.VirtualView != null) ? handler.VirtualView as global::OBDATEC.Mobile.CX.Maui.Controls.CustomWebView : null;
            }
        }
        #endregion Private Properties


        public CustomWebChromeClient(CustomWebViewHandler handler) : base()
        {
            if (handler is null)
            {
                throw new ArgumentNullException(nameof(handler));
            }

            _handler = new WeakReference<CustomWebViewHandler>(handler);

            // The activity is captured once here. The current MAUI activity is used when the
            // handler has no context.
            SetContext(handler);
        }


        #region Override Methods

        public override bool OnCreateWindow(global::Android.Webkit.WebView view, bool isDialog, bool isUserGesture, global::Android.OS.Message resultMsg)
        {
            //
            // CHECK TO ALLOW NEW WINDOW - HERE LOGIC TO OPEN NEW BROWSER!!!
            //

            if (CustomWebView?.AllowNewWindow ?? false)
            {
                // Opens the link under the last hit test in an external app. Returning false tells
                // the WebView that no window was created.
                var href = view.GetHitTestResult()?.Extra;
                var context = view.Context;

                if (string.IsNullOrEmpty(href))
                {
                    return false;
                }

                var uri = global::Android.Net.Uri.Parse(href);
                var intent = new Intent(Intent.ActionView, uri);
                context.StartActivity(intent);

                return false;
            }
            return base.OnCreateWindow(view, isDialog, isUserGesture, resultMsg);
            
        }

        public override void OnProgressChanged(global::Android.Webkit.WebView view, int newProgress)
        {
            if (CustomWebView?.ShowProgressView ?? false)
            {
                // Progress is forwarded only when the view asks for a progress bar.
                ProgressBar?.SetProgress(newProgress, true);
            }
        }

        public override bool OnShowFileChooser(Webkit.WebView webView, IValueCallback filePathCallback,
FileChooserParams fileChooserParams)
        {

            // The base result is ignored. Returning true commits this client to calling
            // filePathCallback.OnReceiveValue later.
            base.OnShowFileChooser(webView, filePathCallback, fileChooserParams);

            // Requires the handler's CustomWebView to still be available.
            if (CustomWebView.AndroidOpenCamera)
            {
                return OpenCamera(filePathCallback);
            }
            else
            {
                return ChooseFile(filePathCallback, fileChooserParams.CreateIntent(), fileChooserParams.Title);
            }
        }

        public void UnregisterCallbacks()
        {
            if(_requestCodes == null || _requestCodes.Count == 0)
            {
                return;
            }

            // Without the activity, the codes stay both in the list and in the registry.
            if (!_activityRef.TryGetTarget(out var activity))
            {
                return;
            }

            foreach(var requestCode in _requestCodes)
            {
                ExtendedActivityResultCallbackRegistry.UnregisterActivityResultCallback(requestCode);
            }

            // Cleared so that a repeat call returns early.
            _requestCodes = null;
        }

        #endregion Override Methods

        #region File Chooser

        /// <summary>
        /// Launch File Chooser
        /// </summary>
        /// <returns></returns>
        protected bool ChooseFile(IValueCallback filePathCallback, Intent intent, string title)
        {
            if (_activityRef.TryGetTarget(out var activity))
            {
                // FileChooserParams.ParseResult gives null on cancel or when no data comes back,
                // which tells the page that nothing was picked.
                Action<Result, Intent> callback = (resultCode, intentData) =>
                {
                    if (filePathCallback == null)
                        return;

                    var data = ParseResult(resultCode, intentData);

                    //Return file uri as result
                    filePathCallback.OnReceiveValue(data);
                };

                if (_requestCodes == null)
                {
                    _requestCodes = new List<int>();
                }

                // The registry hands out the request code. It is kept so it can be unregistered on
                // Dispose or Disconnect.
                int requestCode = ExtendedActivityResultCallbackRegistry.RegisterActivityResultCallback(callback);
                _requestCodes.Add(requestCode);

                // Wraps the page's own intent in a system chooser titled with the page's title.
                activity.StartActivityForResult(Intent.CreateChooser(intent, title), requestCode);

                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                UnregisterCallbacks();
            }

            base.Dispose(disposing);
        }

        public void Disconnect()
        {
            UnregisterCallbacks();

            // After this, _activityRef is null, so no chooser or camera may be opened.
            _activityRef = null;
        }

        #endregion File Chooser

        /// <summary>
        /// Virtual, so a subclass can change how a result maps to URIs.
        /// </summary>
        protected virtual Java.Lang.Object ParseResult(Result resultCode, Intent data)
        {
            return FileChooserParams.ParseResult((int)resultCode, data);
        }

        private void SetContext(IWebViewHandler handler)
        {
            // Falls back to Platform.CurrentActivity when any link in the handler's context chain
            // is missing.
            var activity = handler?.MauiContext?.Context?.GetActivity() ?? Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            _activityRef = new WeakReference<Activity>(activity);
        }


        public bool OpenCamera(IValueCallback filePathCallback)
        {
            if(!_activityRef.TryGetTarget(out var activity))
            {
                return false;
            }

            // Returns true at once; the permission check and camera launch finish later on the UI
            // thread. Any failure inside is swallowed.
            activity.RunOnUiThread(async () =>
            {
                try
                {
                    //
                    // The Camera has been granted within the Maui app at the App's initialization. We will check for back wards when it was denied, then prompt for the dialog again.
                    //
                    var permissionSuccess = await Permissions.CheckStatusAsync<Permissions.Camera>();

                    if(permissionSuccess != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                    {
                        permissionSuccess = await Permissions.RequestAsync<Permissions.Camera>();
                    }

                    if (permissionSuccess != Microsoft.Maui.ApplicationModel.PermissionStatus.Granted)
                    {
                        filePathCallback?.OnReceiveValue(null);
                        return;
                    }

                    //
                    // This file is where the stores the image that was taken with the camera.
                    // This is more appropriate than the original Xamarin implementation, which is to use ExternalStorage.
                    // The ExternalStorage only works when the manifest requests external storage permission - which the demands the user for explicit permission.
                    // 1) The expected value for the image file url is file://{FILE_DOMAIN}/{CACHE_PATH}/{IMAGE_FILE_NAME}
                    // 2) CacheDir --> /data/user/0/com.wb.mobile.maui.debug/cache/Images/temp.jpg
                    //
                    var file = NativeFileUtil.CreateImageFile(activity);
                    // Deleting and recreating the file means an earlier photo is never handed back
                    // under the same name.
                    if (file.Exists())
                    {
                        file.Delete();
                    }

                    file.CreateNewFile();

                    // The authority is the package name plus ".fileprovider"; for example, package
                    // "com.example.app" needs "com.example.app.fileprovider". It must match a
                    // FileProvider declared with that authority.
                    var cameraUri = FileProvider.GetUriForFile(activity, activity.PackageName + ".fileprovider", file);

                    //
                    // There seems to be an issue on some Android versions where the wrong picturefile name will be passed onto the ValueCallback.
                    // Storing a specific picture_filename for each method call will alleviate this issue.
                    //
                    Action<Result, Intent> callback = (resultCode, intentData) =>
                    {
                        // These captured values are cleared after the first run, so any later
                        // invocation does nothing.
                        if (filePathCallback == null || cameraUri == null)
                        {
                            return;
                        }

                        try
                        {
                            global::Android.Net.Uri[] data = null;

                            //
                            // The Camera App / Intent will only return results when the result is not canceled.
                            //
                            if (resultCode == Result.Ok)
                            {
                                // On cancel data stays null, which tells the page that no file was
                                // chosen.
                                data = new global::Android.Net.Uri[] { cameraUri };
                            }

                            //
                            // Return the data that contains an URI of the image that has just been taken.
                            // Android knows that the image is present as the EXTRA_OUTPUT in which the Camera App has placed the image within the URI location.
                            // If it is a success, then it will return the Java array of the Uri - the picture file
                            // Otherwise, null is returned as the app as taken no picture, and also has not created any URI object in any file.
                            //
                            filePathCallback.OnReceiveValue(data);
                        }
                        catch (Exception)
                        {
                        }

                        //
                        // Clear out contextual file pointers.
                        //
                        filePathCallback = null;
                        // Clearing the captured values makes the page receive at most one result
                        // per launch.
                        cameraUri = null;
                    };

                    if (_requestCodes == null)
                    {
                        _requestCodes = new List<int>();
                    }

                    // The code is recorded so it can be unregistered with the others.
                    int requestCode = ExtendedActivityResultCallbackRegistry.RegisterActivityResultCallback(callback);
                    _requestCodes.Add(requestCode);

                    //
                    // Navigate to native camera with the intent and read result back
                    // - Results are propagted in the MainActivity.OnActivityResult.
                    //
                    var cameraIntent = new Intent(global::Android.Provider.MediaStore.ActionImageCapture);
                    // With ExtraOutput, the camera writes the full image into the file, and its
                    // result intent carries no image. That is why the URI captured above is
                    // returned instead of intentData.
                    cameraIntent.PutExtra(global::Android.Provider.MediaStore.ExtraOutput, cameraUri);

                    // The result reaches the callback through MainActivity.OnActivityResult under
                    // this request code.
                    activity.StartActivityForResult(cameraIntent, requestCode);
                }
                catch (Exception)
                {
                }
            });

            return true;
        }

    }
}
