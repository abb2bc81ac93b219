// Stand-in for Mono.Android's Org.Json peers; used as types only.
using Android.Runtime;

namespace Org.Json
{
	[Register ("org/json/JSONObject", DoNotGenerateAcw = true)]
	public class JSONObject : Java.Lang.Object
	{
		/// <summary>
		/// Ignores the text; Android's JSONObject parses it, throwing JSONException when malformed.
		/// </summary>
		public JSONObject (string json) { }
		public JSONObject (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("org/json/JSONArray", DoNotGenerateAcw = true)]
	public class JSONArray : Java.Lang.Object
	{
		public JSONArray (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
