// Stand-in for the dialog MAUI's Android build shows for a page's DisplayActionSheet: its alert
// manager's request helper builds an AlertDialog over the app's activity; plain net10.0 MAUI's
// helper shows nothing and never answers.
// Each action sheet stays on the screen (DeviceDialog.Shown, oldest first) until the user answers
// it, as on Android: a tap on one of its items or buttons, or Back, which cancels it.
using System.Runtime.CompilerServices;
using HarmonyLib;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace Microsoft.Maui
{
	public sealed class DeviceDialog
	{
		static readonly List<DeviceDialog> shown = new ();

		[ModuleInitializer]
		internal static void Install ()
		{
			var harmony = new Harmony ("Microsoft.Maui.DeviceDialog");
			var helper = typeof (Page).Assembly.GetType ("Microsoft.Maui.Controls.Platform.AlertManager+AlertRequestHelper", true);
			harmony.Patch (AccessTools.Method (helper, "OnActionSheetRequested"), new HarmonyMethod (typeof (DeviceDialog), nameof (ActionSheet)));
		}

		public static IReadOnlyList<DeviceDialog> Shown { get { lock (shown) return shown.ToList (); } }

		readonly ActionSheetArguments arguments;

		DeviceDialog (ActionSheetArguments arguments)
		{
			this.arguments = arguments;
			lock (shown) shown.Add (this);
		}

		public string Title => arguments.Title;

		/// <summary>What can be tapped, as shown: the items, then the destruction and cancel buttons.</summary>
		public IReadOnlyList<string> Choices => arguments.Buttons.Append (arguments.Destruction).Append (arguments.Cancel).Where (c => c != null).ToList ();

		/// <summary>Taps the item or button showing <paramref name="choice"/>: it closes and gives that as its answer.</summary>
		public void Tap (string choice)
		{
			if (!Choices.Contains (choice))
				throw new InvalidOperationException ($"The dialog shows no {choice}; it shows {string.Join (", ", Choices)}");
			Close (choice);
		}

		/// <summary>Back (or a touch outside the sheet): it is cancelled.</summary>
		public void Back () => Close (null);

		void Close (string answer)
		{
			lock (shown)
				if (!shown.Remove (this))
					throw new InvalidOperationException ("The dialog is no longer shown");
			arguments.SetResult (answer);
		}

		static bool ActionSheet (Page sender, ActionSheetArguments arguments)
		{
			new DeviceDialog (arguments);
			return false;
		}
	}
}
