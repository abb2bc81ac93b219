// Stand-in for Android's main looper behind MAUI's MainThread: on a phone MAUI asks Android whether
// this is the UI thread and posts to it; plain net10.0 MAUI has no such platform and throws. The
// device's part is played here, over the dispatcher the host gives MAUI.
using System.Runtime.CompilerServices;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Dispatching;

namespace Android.OS
{
	static class MainLooper
	{
		[ModuleInitializer]
		internal static void Install ()
		{
			var harmony = new Harmony ("Android.OS.MainLooper");
			harmony.Patch (AccessTools.PropertyGetter (typeof (MainThread), "PlatformIsMainThread"), new HarmonyMethod (typeof (MainLooper), nameof (IsMainThread)));
			harmony.Patch (AccessTools.Method (typeof (MainThread), "PlatformBeginInvokeOnMainThread"), new HarmonyMethod (typeof (MainLooper), nameof (Post)));
		}

		static bool IsMainThread (ref bool __result)
		{
			__result = Dispatcher.GetForCurrentThread () is { IsDispatchRequired: false };
			return false;
		}

		static bool Post (Action action)
		{
			Microsoft.Maui.Controls.Application.Current.Dispatcher.Dispatch (action);
			return false;
		}
	}
}
