// Stand-in for Android's runtime permissions behind MAUI's Permissions, which plain net10.0 MAUI
// leaves unimplemented: a permission is denied until the app requests it; the device's user then
// allows it, and the device remembers the answer for the rest of the run.
using System.Runtime.CompilerServices;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;

namespace Android.Content.PM
{
	static class RuntimePermissions
	{
		static readonly HashSet<Type> granted = new ();

		[ModuleInitializer]
		internal static void Install ()
		{
			var harmony = new Harmony ("Android.Content.PM.RuntimePermissions");
			var permission = typeof (Permissions.BasePlatformPermission);
			harmony.Patch (AccessTools.Method (permission, "CheckStatusAsync"), new HarmonyMethod (typeof (RuntimePermissions), nameof (Check)));
			harmony.Patch (AccessTools.Method (permission, "RequestAsync"), new HarmonyMethod (typeof (RuntimePermissions), nameof (Request)));
			harmony.Patch (AccessTools.Method (permission, "ShouldShowRationale"), new HarmonyMethod (typeof (RuntimePermissions), nameof (Rationale)));
		}

		static bool Check (object __instance, ref Task<PermissionStatus> __result)
		{
			lock (granted)
				__result = Task.FromResult (granted.Contains (__instance.GetType ()) ? PermissionStatus.Granted : PermissionStatus.Denied);
			return false;
		}

		static bool Request (object __instance, ref Task<PermissionStatus> __result)
		{
			lock (granted)
				granted.Add (__instance.GetType ());
			__result = Task.FromResult (PermissionStatus.Granted);
			return false;
		}

		static bool Rationale (ref bool __result)
		{
			__result = false;
			return false;
		}
	}
}
