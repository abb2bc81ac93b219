// Stand-in for Mono.Android's Android.Webkit peers. There is no WebView here: calls into Java do nothing.
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : Android.Views.View
	{
		public WebView (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		/// <summary>
		/// CanGoBack is false at all times; on Android it is true once the view has an earlier page
		/// in its history.
		/// </summary>
		public virtual bool CanGoBack () => false;
		public virtual void GoBack () { }
		public virtual void StopLoading () { }
		public virtual void EvaluateJavascript (string script, IValueCallback resultCallback) { }
	}

	[Register ("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
	public class WebViewClient : Java.Lang.Object
	{
		public WebViewClient () { }
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;
		public virtual void OnReceivedError (WebView view, IWebResourceRequest request, WebResourceError error) { }
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;
		public virtual void OnPageStarted (WebView view, string url, Android.Graphics.Bitmap favicon) { }
	}

	[Register ("android/webkit/WebResourceRequest", "", "Android.Webkit.IWebResourceRequestInvoker")]
	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}

	[Register ("android/webkit/ValueCallback", "", "Android.Webkit.IValueCallbackInvoker")]
	public interface IValueCallback : IJavaObject { }

	[Register ("android/webkit/WebResourceError", DoNotGenerateAcw = true)]
	public abstract class WebResourceError : Java.Lang.Object
	{
		protected WebResourceError (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public string Description => null;
	}

	[Register ("android/webkit/WebResourceResponse", DoNotGenerateAcw = true)]
	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
	public class SslErrorHandler : Java.Lang.Object
	{
		public SslErrorHandler (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
		public virtual void Cancel () { }
	}
}
