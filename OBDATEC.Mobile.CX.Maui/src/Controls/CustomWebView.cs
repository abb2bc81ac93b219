/*
 * A WebView subclass that only declares bindable properties: a scroll-bar flag, a header
 * dictionary, a URL, a host string and three more flags. The class has no logic of its own. Each
 * value sits in the bindable-property store, where bindings and styles can set it. Any behaviour
 * tied to these values has to come from code that reads the properties.
 */
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class CustomWebView : WebView
    {
        /// <summary>
        /// With no default value passed, the property starts at default(bool), so vertical
        /// scrolling is off until set.
        /// </summary>
        public static readonly BindableProperty VerticalScrollBarEnabledProperty = BindableProperty.Create(nameof(VerticalScrollBarEnabled), typeof(bool), typeof(CustomWebView));

        public bool VerticalScrollBarEnabled
        {
            get { return (bool)GetValue(VerticalScrollBarEnabledProperty); }
            set { SetValue(VerticalScrollBarEnabledProperty, value); }
        }

        /// <summary>
        /// The default is null, so the getter returns null until a dictionary is assigned; it never
        /// returns an empty one.
        /// </summary>
        public static BindableProperty HeaderValuesProperty = BindableProperty.Create(nameof(HeaderValues), typeof(Dictionary<object, object>), typeof(CustomWebView));

        public Dictionary<object, object> HeaderValues
        {
            get { return (Dictionary<object, object>)GetValue(HeaderValuesProperty); }
            set { SetValue(HeaderValuesProperty, value); }
        }

        /// <summary>
        /// The default is the empty string rather than null, so readers see "" before any URL is
        /// bound.
        /// </summary>
        public static BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(CustomWebView), string.Empty);

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }

        /// <summary>
        /// The default is null.
        /// </summary>
        public static BindableProperty BrowseHostOnlyProperty = BindableProperty.Create(nameof(BrowseHostOnly), typeof(string), typeof(CustomWebView));

        public string BrowseHostOnly
        {
            get { return (string)GetValue(BrowseHostOnlyProperty); }
            set { SetValue(BrowseHostOnlyProperty, value); }
        }

        /// <summary>
        /// This is the only flag here that defaults to true; the others start false.
        /// </summary>
        public static BindableProperty AllowNewWindowProperty = BindableProperty.Create(nameof(AllowNewWindow), typeof(bool), typeof(CustomWebView), true);

        public bool AllowNewWindow
        {
            get { return (bool)GetValue(AllowNewWindowProperty); }
            set { SetValue(AllowNewWindowProperty, value); }
        }

        /// <summary>
        /// The default is false, so no progress view is requested unless it is set.
        /// </summary>
        public static BindableProperty ShowProgressViewProperty = BindableProperty.Create(nameof(ShowProgressView), typeof(bool), typeof(CustomWebView), false);
        public bool ShowProgressView
        {
            get { return (bool)GetValue(ShowProgressViewProperty); }
            set { SetValue(ShowProgressViewProperty, value); }
        }

        /// <summary>
        /// The default is false.
        /// </summary>
        public static BindableProperty AndroidOpenCameraProperty = BindableProperty.Create(nameof(AndroidOpenCamera), typeof(bool), typeof(CustomWebView), false);
        public bool AndroidOpenCamera
        {
            get { return (bool)GetValue(AndroidOpenCameraProperty); }
            set { SetValue(AndroidOpenCameraProperty, value); }
        }
    }
}
