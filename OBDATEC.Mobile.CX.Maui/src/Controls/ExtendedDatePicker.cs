/*
 * Extends DatePicker with bindable done and cancel commands, a title text and a RequestFocusChange
 * callback; the picker only stores them for the code that renders or drives it.
 */
using System.Windows.Input;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedDatePicker : DatePicker
    {
        /* -- BindableProperty -- */
        public static readonly BindableProperty DoneButtonCommandProperty =
            BindableProperty.Create(nameof(DoneButtonCommand), typeof(ICommand), typeof(ExtendedDatePicker));

        public static readonly BindableProperty CancelButtonCommandProperty =
            BindableProperty.Create(nameof(CancelButtonCommand), typeof(ICommand), typeof(ExtendedDatePicker));

        /// <summary>
        /// None of the three properties is given a default, so both commands and TitleText stay
        /// null until bound or assigned.
        /// </summary>
        public static readonly BindableProperty TitleTextProperty =
            BindableProperty.Create(nameof(TitleText), typeof(string), typeof(ExtendedDatePicker));

        /* -- Public Properties -- */
        public ICommand DoneButtonCommand
        {
            get => (ICommand)GetValue(DoneButtonCommandProperty);
            set => SetValue(DoneButtonCommandProperty, value);
        }

        /// <summary>
        /// Like DoneButtonCommand, this command is only held here; nothing in the class executes it
        /// or checks CanExecute.
        /// </summary>
        public ICommand CancelButtonCommand
        {
            get => (ICommand)GetValue(CancelButtonCommandProperty);
            set => SetValue(CancelButtonCommandProperty, value);
        }

        public string TitleText
        {
            get => (string)GetValue(TitleTextProperty);
            set => SetValue(TitleTextProperty, value);
        }

        /* -- Public Delegates -- */
        public Action<bool> RequestFocusChange;
    }
}
