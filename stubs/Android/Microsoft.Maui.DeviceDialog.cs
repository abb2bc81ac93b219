// Stand-in for the dialogs MAUI's Android build shows for a page's DisplayAlertAsync,
// DisplayActionSheetAsync and DisplayPromptAsync: its alert manager's request helper builds an
// AlertDialog over the app's activity; plain net10.0 MAUI's helper shows nothing and never answers.
// Each dialog stays on the screen (DeviceDialog.Shown, oldest first) until the user answers it, as
// on Android: a tap on one of its buttons or an action sheet's items, or Back, which cancels it.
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
			harmony.Patch (AccessTools.Method (helper, "OnAlertRequested"), new HarmonyMethod (typeof (DeviceDialog), nameof (Alert)));
			harmony.Patch (AccessTools.Method (helper, "OnActionSheetRequested"), new HarmonyMethod (typeof (DeviceDialog), nameof (ActionSheet)));
			harmony.Patch (AccessTools.Method (helper, "OnPromptRequested"), new HarmonyMethod (typeof (DeviceDialog), nameof (Prompt)));
		}

		public static IReadOnlyList<DeviceDialog> Shown { get { lock (shown) return shown.ToList (); } }

		readonly List<(string Text, Action Answer)> choices;
		readonly Action cancel;
		readonly int maxLength;
		string text;

		DeviceDialog (Page page, string title, string message, List<(string, Action)> choices, Action cancel, bool field = false, string placeholder = null, string text = null, int maxLength = -1)
		{
			Page = page;
			Title = title;
			Message = message;
			this.choices = choices;
			this.cancel = cancel;
			HasField = field;
			Placeholder = placeholder;
			this.maxLength = maxLength;
			Text = text;
			lock (shown) shown.Add (this);
		}

		/// <summary>The page that asked for it.</summary>
		public Page Page { get; }

		public string Title { get; }

		public string Message { get; }

		/// <summary>What can be tapped, as shown: an action sheet's items, then the buttons from left to right.</summary>
		public IReadOnlyList<string> Choices => choices.Select (c => c.Text).ToList ();

		/// <summary>Whether it has a text field (a prompt's).</summary>
		public bool HasField { get; }

		public string Placeholder { get; }

		/// <summary>The text in a prompt's field; what is typed past its maximum length is not taken.</summary>
		public string Text {
			get => text;
			set => text = maxLength > -1 && value?.Length > maxLength ? value [..maxLength] : value;
		}

		/// <summary>Taps the button or item showing <paramref name="choice"/>: it closes and gives its answer.</summary>
		public void Tap (string choice)
		{
			var tapped = choices.FirstOrDefault (c => c.Text == choice);
			if (tapped.Answer == null)
				throw new InvalidOperationException ($"The dialog shows no {choice}; it shows {string.Join (", ", Choices)}");
			Close (tapped.Answer);
		}

		/// <summary>Back (or a touch outside an action sheet): it is cancelled.</summary>
		public void Back () => Close (cancel);

		void Close (Action answer)
		{
			lock (shown)
				if (!shown.Remove (this))
					throw new InvalidOperationException ("The dialog is no longer shown");
			answer ();
		}

		// Android's order of buttons: negative, then positive.
		static bool Alert (Page sender, AlertArguments arguments)
		{
			var buttons = new List<(string, Action)> { (arguments.Cancel, () => arguments.SetResult (false)) };
			if (arguments.Accept != null)
				buttons.Add ((arguments.Accept, () => arguments.SetResult (true)));
			new DeviceDialog (sender, arguments.Title, arguments.Message, buttons, () => arguments.SetResult (false));
			return false;
		}

		static bool ActionSheet (Page sender, ActionSheetArguments arguments)
		{
			var choices = arguments.Buttons.Select (item => (item, (Action) (() => arguments.Result.TrySetResult (item)))).ToList ();
			if (arguments.Destruction != null)
				choices.Add ((arguments.Destruction, () => arguments.Result.TrySetResult (arguments.Destruction)));
			if (arguments.Cancel != null)
				choices.Add ((arguments.Cancel, () => arguments.Result.TrySetResult (arguments.Cancel)));
			new DeviceDialog (sender, arguments.Title, null, choices, () => arguments.SetResult (null));
			return false;
		}

		static bool Prompt (Page sender, PromptArguments arguments)
		{
			DeviceDialog dialog = null;
			var buttons = new List<(string, Action)> { (arguments.Cancel, () => arguments.SetResult (null)), (arguments.Accept, () => arguments.SetResult (dialog.Text)) };
			dialog = new DeviceDialog (sender, arguments.Title, arguments.Message, buttons, () => arguments.SetResult (null), true, arguments.Placeholder, arguments.InitialValue, arguments.MaxLength);
			return false;
		}
	}
}
