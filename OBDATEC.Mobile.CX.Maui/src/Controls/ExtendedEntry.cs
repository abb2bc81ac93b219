/*
 * Adds a bindable IsValid flag to Entry, false by default and bound one-way; the entry stores the
 * value without computing it.
 */
namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedEntry : Entry
    {
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
            propertyName: nameof(IsValid),
            returnType: typeof(bool),
            declaringType: typeof(ExtendedEntry));

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }
    }
}
