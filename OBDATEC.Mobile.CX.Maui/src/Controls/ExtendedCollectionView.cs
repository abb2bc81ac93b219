/*
 * Adds a bindable BounceEnabled flag to CollectionView that defaults to true and binds one-way;
 * the control itself only holds the value, leaving its use to code that reads it.
 */
namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedCollectionView : CollectionView
    {
        public static readonly BindableProperty BounceEnabledProperty = BindableProperty.Create(
            propertyName: nameof(BounceEnabled),
            returnType: typeof(bool),
            declaringType: typeof(ExtendedButton),
            defaultBindingMode: BindingMode.OneWay,
            defaultValue: true);

        public bool BounceEnabled
        {
            get => (bool)GetValue(BounceEnabledProperty);
            set => SetValue(BounceEnabledProperty, value);
        }
    }
}
