/*
 * Replaces the stock Android picker interaction for ExtendedPicker. A click listener attached in
 * ConnectHandler opens an AlertDialog holding a NumberPicker, styled with the app's colors and
 * fonts. Done writes the wheel position back to the control and runs DoneButtonCommand; Cancel
 * runs CancelButtonCommand. Both buttons and any dismissal end in DestroyPicker, which clears the
 * dialog so the next tap builds a new one. DisconnectHandler detaches the listener and the dismiss
 * subscription.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Microsoft.Maui.Handlers;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;
using OBDATEC.Mobile.CX.Maui.Resources;
using Color = Microsoft.Maui.Graphics.Color;
using Font = Microsoft.Maui.Font;
using FontWeight = Microsoft.Maui.FontWeight;
using Newtonsoft.Json.Linq;
using Microsoft.Maui.Platform;
using Java.Lang.Reflect;
using OBDATEC.Mobile.CX.Maui.Extensions;
using MauiPicker = Microsoft.Maui.Platform.MauiPicker;
using ExtendedPicker = OBDATEC.Mobile.CX.Maui.Controls.ExtendedPicker;

namespace OBDATEC.Mobile.CX.Maui.Handlers
{
	public class ExtendedPickerHandler : PickerHandler
	{
		private readonly IFontManager fontManager;
		private GenericViewClickListener clickListener;
		private AlertDialog pickerDialog;

		private ExtendedPicker Control => VirtualView as ExtendedPicker;

		static ExtendedPickerHandler()
		{
			// The mapping is appended to the base PickerHandler mapper, which is shared by all
			// picker handlers, and runs on changes to IsFocused.
			PickerHandler.Mapper.AppendToMapping(ExtendedPicker.IsFocusedProperty.PropertyName, ChangePickerFocus);
		}

		public ExtendedPickerHandler()
		{
			// Fonts for the dialog title and buttons are loaded through this manager.
			this.fontManager = ServicesProvider.GetProvider<IFontManager>();
		}

		protected override void ConnectHandler(MauiPicker platformView)
		{
			base.ConnectHandler(platformView);
			// A null input type keeps the soft keyboard from opening on tap, and clearing
			// Background removes the native field background.
			platformView.InputType = InputTypes.Null;
			platformView.Background = null;


			this.clickListener = new GenericViewClickListener();
			this.clickListener.ViewClicked += this.ClickListener_OnPickerClick;

			// Replacing the click listener routes taps to the custom dialog instead of the default
			// picker behavior.
			platformView.SetOnClickListener(this.clickListener);
		}

		private void ClickListener_OnPickerClick(object sender, EventArgs e)
		{
			//picker_OnClick implementation to show the Alert Dialog


			if (this.pickerDialog is {IsShowing: true})
			{
				// A tap while the dialog is already showing is ignored, so at most one dialog
				// exists.
				return;
			}


			var platformView = (MauiPicker)sender;

			NumberPicker displayablePicker = new NumberPicker(this.Context);

			if (Control.Items != null &&
			    Control.Items.Any())
			{
				// The wheel range is 0..Count-1, e.g. three items give 0..2. Wrapping is turned
				// off before Value is set, so a SelectedIndex of -1 is clamped to 0. With no
				// items, the wheel keeps its defaults.
				displayablePicker.MaxValue = Control.Items.Count - 1;
				displayablePicker.MinValue = 0;
				displayablePicker.SetDisplayedValues(Control.Items.ToArray());
				displayablePicker.WrapSelectorWheel = false;
				displayablePicker.DescendantFocusability = DescendantFocusability.BlockDescendants;
				displayablePicker.Value = Control.SelectedIndex;
			}

			Android.Graphics.Color orangeColor =
				Control.GetResource<Microsoft.Maui.Graphics.Color>("WBOrangeColor").ToPlatform();
			Android.Graphics.Color blackColor =
				Control.GetResource<Microsoft.Maui.Graphics.Color>("TextGreyColor").ToPlatform();
			Android.Graphics.Color creamBackgroundColor =
				Control.GetResource<Microsoft.Maui.Graphics.Color>("CreamColor").ToPlatform();
			if ((int) Build.VERSION.SdkInt <= 28)
			{
				// Android 10 and higher don't support this, the customization attributes have been removed
				// https://android-developers.googleblog.com/2019/12/new-dialpicker-and-colorpicker-widgets.html

				// Hacky way to get orange Selection highlight
				Java.Lang.Reflect.Field selectionDividerField = displayablePicker.Class.GetDeclaredField("mSelectionDivider");
				// The private field is made accessible so the divider drawable can be replaced. On
				// newer SDKs the default divider stays.
				selectionDividerField.Accessible = true;
				var drawable = new ColorDrawable(orangeColor);
				selectionDividerField.Set(displayablePicker, drawable);
			}

			LinearLayout linearLayout = new LinearLayout(this.Context) {Orientation = Orientation.Vertical};
			linearLayout.AddView(displayablePicker);

			var alertBuilder = new AlertDialog.Builder(this.Context);
			alertBuilder.SetView(linearLayout);
			alertBuilder.SetTitle(Control.TitleText);

			alertBuilder.SetNegativeButton(AppStrings.CancelButton, (s, a) =>
			{
				Control?.CancelButtonCommand?.Execute(null);
				DestroyPicker();
			});

			alertBuilder.SetPositiveButton(AppStrings.Done, (s, a) =>
			{
				// Done always writes the index. The selected item is set and DoneButtonCommand
				// runs with it only when ItemsSource has entries, read at the same index as Items.
				Control.SelectedIndex = displayablePicker.Value;
				if (Control.ItemsSource != null)
				{
					if (Control.ItemsSource?.Count > 0)
					{
						Control.SelectedItem = Control.ItemsSource[displayablePicker.Value];
						Control.DoneButtonCommand?.Execute(Control.SelectedItem);
					}
				}

				DestroyPicker();
			});

			this.pickerDialog = alertBuilder.Create();
			// Dismissal by back press or an outside tap also goes through DestroyPicker.
			this.pickerDialog.DismissEvent += this.PickerDialog_DismissEvent;
			this.pickerDialog.Show();
			Control.Focus();

			// The buttons and framework views are looked up only after Show, when the dialog's
			// layout exists.
			var positiveButton = pickerDialog.GetButton(Convert.ToInt32(DialogButtonType.Positive));
			var negativeButton = pickerDialog.GetButton(Convert.ToInt32(DialogButtonType.Negative));

			Typeface titleTypeFace = this.fontManager.GetTypeface(Font.OfSize(
				"UnitedSerifCdBold",
				20,
				FontWeight.Regular,
				FontSlant.Default,
				true
			));
			//Set title messages
			var titleFontId = Context.Resources.GetIdentifier("alertTitle", "id", "android");
			// The title view is found through the framework's "alertTitle" id, resolved by name at
			// run time.
			TextView titleTextView = (TextView) pickerDialog.FindViewById(titleFontId);
			titleTextView.SetTypeface(titleTypeFace, TypefaceStyle.Normal);
			titleTextView.SetTextColor(blackColor);

			Typeface buttonTypeFace = this.fontManager.GetTypeface(Font.OfSize(
				"Arimo",
				12, //Must be 12 to fit 4 digits, an alternative is to modify width of the dialog box
				FontWeight.Regular,
				FontSlant.Default,
				true
			));

			//Action button
			positiveButton.SetTypeface(buttonTypeFace, TypefaceStyle.Normal);
			negativeButton.SetTypeface(buttonTypeFace, TypefaceStyle.Normal);
			positiveButton.SetTextColor(blackColor);
			negativeButton.SetTextColor(blackColor);

			// Get Container
			var containerId = Context.Resources.GetIdentifier("buttonPanel", "id", "android");
			// The framework's "buttonPanel" container is colored cream to match the header.
			var viewGroup = (ViewGroup) pickerDialog.FindViewById(containerId);

			// Set container Background to cream
			viewGroup.SetBackgroundColor(creamBackgroundColor);

			//Header
			var root = titleTextView.Parent as ViewGroup;
			// The walk goes up from the title to the first LinearLayout ancestor, so the whole
			// header area takes the cream background.
			while (root != null && !(root is LinearLayout))
			{
				root = root.Parent as ViewGroup;
			}

			root.SetBackgroundColor(creamBackgroundColor);
		}

		private void PickerDialog_DismissEvent(object sender, EventArgs e)
		{
			DestroyPicker();
		}

		private void DestroyPicker()
		{
			// Unsubscribing before the field is cleared means a later DismissEvent from the same
			// dialog no longer reaches this handler.
			Control.Unfocus();
			this.pickerDialog.Hide();
			this.pickerDialog.DismissEvent -= this.PickerDialog_DismissEvent;
			this.pickerDialog = null;
		}

		protected override void DisconnectHandler(MauiPicker platformView)
		{
			base.DisconnectHandler(platformView);
			if (this.clickListener != null)
			{
				// The click listener is detached from the view and unhooked, so the old handler is
				// no longer called.
				platformView.SetOnClickListener(null);
				this.clickListener.ViewClicked -= this.ClickListener_OnPickerClick;
				this.clickListener = null;
			}

			if (this.pickerDialog != null)
			{
				this.pickerDialog.DismissEvent -= this.PickerDialog_DismissEvent;
			}

			this.pickerDialog = null;
		}

		private static void ChangePickerFocus(IPickerHandler handler, IPicker picker)
		{
			var pickerHandler = handler as ExtendedPickerHandler;
		}
	}


}
