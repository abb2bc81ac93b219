/*
 * Replaces the Android date picker's tap behaviour with a styled DatePickerDialog driven by an
 * ExtendedDatePicker. ConnectHandler routes native clicks to a listener and gives the control a
 * callback that opens or closes the dialog. The first click builds the dialog, shows it, then
 * restyles its buttons, title and panels. Later clicks or focus requests reuse it with the
 * control's current date and limits. Done writes the date back and runs DoneButtonCommand, and
 * Cancel runs CancelButtonCommand.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Microsoft.Maui;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Client.Services.Providers;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Platforms.Android.Utilities;
using OBDATEC.Mobile.CX.Maui.Resources;
using Color = Microsoft.Maui.Graphics.Color;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public class ExtendedDatePickerHandler : DatePickerHandler
{
    private readonly IFontManager fontManager;
    /// <summary>
    /// Created in ConnectHandler and released in DisconnectHandler; raises ViewClicked when the
    /// native view is tapped.
    /// </summary>
    private GenericViewClickListener? clickListener;
    /// <summary>
    /// Null until the first click builds it; after that the same styled dialog is shown again.
    /// </summary>
    private DatePickerDialog? pickerDialog;

    private ExtendedDatePicker Control => VirtualView as ExtendedDatePicker;

    public ExtendedDatePickerHandler()
    {
        // Resolved once per handler and used to load the Arimo button font and the
        // UnitedSerifCdBold title font.
        fontManager = ServicesProvider.GetProvider<IFontManager>();
    }

    protected override void ConnectHandler(Microsoft.Maui.Platform.MauiDatePicker? platformView)
    {
        base.ConnectHandler(platformView);

        // A null input type keeps the native edit view from raising a keyboard, so a tap only
        // reaches the click listener.
        platformView.InputType = Android.Text.InputTypes.Null;
        platformView.Background = null;
        clickListener = new GenericViewClickListener();
        platformView.SetOnClickListener(clickListener);
        clickListener.ViewClicked += ClickListener_ViewClicked;

        // Lets the control open the dialog (true) or dismiss it (false) through FocusPlatformView.
        Control.RequestFocusChange = FocusPlatformView;
    }

    protected override void DisconnectHandler(Microsoft.Maui.Platform.MauiDatePicker? platformView)
    {
        base.DisconnectHandler(platformView);

        if (pickerDialog != null)
        {
            pickerDialog = null;
        }

        if (clickListener != null)
        {
            // Detaching and unsubscribing before release means later taps no longer reach this
            // handler.
            platformView.SetOnClickListener(null);
            clickListener.ViewClicked -= ClickListener_ViewClicked;
            clickListener = null;
        }
    }

    private void ClickListener_ViewClicked(object? sender, EventArgs e)
    {
        if (pickerDialog == null)
        {
            pickerDialog = BuildPickerDialog();
            // Styling comes after Show because an alert dialog's buttons and layout views are only
            // available once it has been shown.
            pickerDialog.Show();

            var positiveButton = pickerDialog.GetButton(Convert.ToInt32(DialogButtonType.Positive));
            var negativeButton = pickerDialog.GetButton(Convert.ToInt32(DialogButtonType.Negative));

            var buttonColor = Control.GetResource<Color>(nameof(ExtendedResources.TextGreyColor)).ToPlatform();
            var backgroundColor = Control.GetResource<Color>(nameof(ExtendedResources.CreamColor)).ToPlatform();
            var textInputTitleColor = Control.GetResource<Color>(nameof(ExtendedResources.SugarWhiteColor)).ToPlatform();

            var buttonFont = fontManager.GetTypeface(Microsoft.Maui.Font.OfSize("Arimo", 12));

            positiveButton.SetTypeface(buttonFont, Android.Graphics.TypefaceStyle.Normal);
            negativeButton.SetTypeface(buttonFont, Android.Graphics.TypefaceStyle.Normal);
            positiveButton.SetTextColor(buttonColor);
            negativeButton.SetTextColor(buttonColor);

            // Android's internal view ids are looked up by name at run time: here the dialog
            // title, and below it the button panel.
            int titleId = Context.Resources.GetIdentifier("alertTitle", "id", "android");
            var title = (TextView)pickerDialog.FindViewById(titleId);
            var titleTypeface = fontManager.GetTypeface(Microsoft.Maui.Font.OfSize("UnitedSerifCdBold", 20));
            title.SetTypeface(titleTypeface, Android.Graphics.TypefaceStyle.Normal);
            title.SetTextColor(buttonColor);

            int pannelId = Context.Resources.GetIdentifier("buttonPanel", "id", "android");
            var dialogButtonsView = (ViewGroup)pickerDialog.FindViewById(pannelId);
            dialogButtonsView.SetBackgroundColor(backgroundColor);

            // Climbs from the title to its nearest LinearLayout ancestor, so the title area gets
            // the same cream background as the button panel.
            ViewGroup titleParrent = (ViewGroup)title.Parent;
            while (titleParrent != null && !(titleParrent is LinearLayout))
            {
                titleParrent = (ViewGroup)titleParrent.Parent;
            }
            titleParrent.SetBackgroundColor(backgroundColor);
        }
        else
        {
            // The dialog is built once and then reused with the control's current limits and date.
            // A click while it is showing is ignored.
            if (pickerDialog.IsShowing)
            {
                return;
            }
            else
            {
                ShowReusedPickerDialog();
            }
        }
    }

    private void OnDateSelected(object? sender, DatePickerDialog.DateSetEventArgs args)
    {
        // The date is written to the control first, so DoneButtonCommand receives the newly picked
        // value.
        Control.Date = args.Date;
        Control.DoneButtonCommand?.Execute(Control.Date);
        pickerDialog.Dismiss();
    }

    private void OnCancelButtonPressed(object? sender, DialogClickEventArgs args)
    {
        // Unlike Done, Cancel leaves Control.Date unchanged and passes no parameter to its
        // command.
        Control?.CancelButtonCommand?.Execute(null);
        pickerDialog.Dismiss();
    }

    private void SetPickerSpinnerDividerColor(string sectionName, DatePickerDialog dialog)
    {
        if ((int)Build.VERSION.SdkInt > (int)BuildVersionCodes.P)
        {
            // Not supported above Android P
            return;
        }

        var datePickerResourceId = Android.Content.Res.Resources.System.GetIdentifier(sectionName, "id", "android");
        var dayOfMonthPicker = dialog.DatePicker.FindViewById(datePickerResourceId);

        // Reads the spinner's private mSelectionDivider field through Java reflection and replaces
        // it with an orange drawable; if no view has that id, divider is null and nothing changes.
        var divider = dayOfMonthPicker?.Class?.GetDeclaredField("mSelectionDivider");

        if (divider != null)
        {
            divider.Accessible = true;
            var drawable = new Android.Graphics.Drawables.ColorDrawable(Control.GetResource<Color>(nameof(ExtendedResources.WBOrangeColor)).ToPlatform());
            divider.Set(dayOfMonthPicker, drawable);
        }
    }

    /// <summary>
    /// DateTime.MinValue plus 1969 years is 1970-01-01, so the result is milliseconds since the
    /// Unix epoch, the unit DatePicker limits use. For example, 1970-01-02 00:00 UTC gives
    /// 86,400,000. ToUniversalTime treats an unspecified kind as local time.
    /// </summary>
    private long GetUniversalMillisecondsForDateTime(DateTime dateTime) => (long)((dateTime.ToUniversalTime().Subtract(DateTime.MinValue.AddYears(1969))).TotalMilliseconds);

    /// <summary>
    /// Shows the reused dialog with the control's current limits and date; the limits come first so
    /// the old ones do not clamp the new date.
    /// </summary>
    private void ShowReusedPickerDialog()
    {
        pickerDialog.DatePicker.MaxDate = GetUniversalMillisecondsForDateTime(Control.MaximumDate);
        pickerDialog.DatePicker.MinDate = GetUniversalMillisecondsForDateTime(Control.MinimumDate);
        pickerDialog.UpdateDate(Control.Date.Year, Control.Date.Month - 1, Control.Date.Day);
        pickerDialog.Show();
    }

    private DatePickerDialog BuildPickerDialog()
    {
        // Android months are zero-based: March (3) is passed as 2. The title is read only here, when
        // the dialog is built; a reused dialog takes the current date and limits before it shows.
        DatePickerDialog picker = new DatePickerDialog(Context, OnDateSelected, Control.Date.Year, Control.Date.Month - 1, Control.Date.Day);
        picker.DatePicker.MaxDate = GetUniversalMillisecondsForDateTime(Control.MaximumDate);
        picker.DatePicker.MinDate = GetUniversalMillisecondsForDateTime(Control.MinimumDate);

        // Tints the day, month and year spinner dividers; on versions after Android P each call
        // returns without change.
        SetPickerSpinnerDividerColor("day", picker);
        SetPickerSpinnerDividerColor("month", picker);
        SetPickerSpinnerDividerColor("year", picker);

        picker.SetButton(Convert.ToInt32(DialogButtonType.Negative), AppStrings.CancelButton, OnCancelButtonPressed);
        // The dialog itself handles the positive button, which makes DatePickerDialog report the
        // chosen date to OnDateSelected.
        picker.SetButton(Convert.ToInt32(DialogButtonType.Positive), AppStrings.Done, picker);

        picker.SetTitle(Control.TitleText);

        return picker;
    }

    /// <summary>
    /// With no dialog yet, a simulated click goes through ClickListener_ViewClicked, so the dialog
    /// is built and styled. Otherwise the existing one is shown again with current values.
    /// </summary>
    private void FocusPlatformView(bool giveFocus)
    {
        if (giveFocus)
        {
            if (pickerDialog == null)
            {
                PlatformView.CallOnClick();
            }
            else
            {
                ShowReusedPickerDialog();
            }
        }
        else if (!giveFocus && pickerDialog != null)
        {
            pickerDialog.Dismiss();
        }
    }
}
