/*
 * Adds a NeedsLayout flag to ListView, false by default and bound two-way, so a value set on the
 * control also reaches its binding source.
 */
namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedListView : ListView
    {
        public static readonly BindableProperty NeedsLayoutProperty = BindableProperty.Create(
            propertyName: nameof(NeedsLayout),
            returnType: typeof(bool),
            declaringType: typeof(ExtendedListView),
            defaultValue: false,
            defaultBindingMode: BindingMode.TwoWay);

        public ExtendedListView()
        {
        }

        /// <summary>
        /// ListView takes its caching strategy only at construction, so this overload passes it
        /// straight to the base.
        /// </summary>
        public ExtendedListView(ListViewCachingStrategy listViewCachingStrategy) : base(listViewCachingStrategy)
        {
        }

        public bool NeedsLayout
        {
            get => (bool)GetValue(NeedsLayoutProperty);
            set => SetValue(NeedsLayoutProperty, value);
        }
    }
}
