/*
 * Adds a bindable IsValid flag to Editor, false by default and bound one-way; the editor only
 * holds the value and does not compute it.
 */
namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedEditor : Editor
    {
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
            propertyName: nameof(IsValid),
            returnType: typeof(bool),
            declaringType: typeof(ExtendedEditor));
        
        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }
    }
}
