/*
 * Lets a PanCardView carousel drive a CustomIndicatorView: assigning one binds the indicator's
 * position to the carousel's SelectedIndex and its ItemsSource to the carousel's, so the indicator
 * follows swipes and data changes.
 */
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Controls
{
    public class ExtendedCarouselView : PanCardView.CarouselView
    {
        /* -- Public Properties -- */
        [TypeConverter(typeof(ReferenceTypeConverter))]
        public CustomIndicatorView CustomIndicatorView
        {
            // Write-only, since the indicator is not stored; only the two bindings keep the
            // controls linked.
            set => LinkToCustomIndicatorView(this, value);
        }

        /* -- Private Methods -- */
        private static void LinkToCustomIndicatorView(ExtendedCarouselView extendedCarouselView, CustomIndicatorView customIndicatorView)
        {
            if (customIndicatorView == null)
                return;

            customIndicatorView.SetBinding(CustomIndicatorView.PositionProperty, new Binding
            {
                Path = nameof(SelectedIndex),
                Source = extendedCarouselView
            });
            customIndicatorView.SetBinding(CustomIndicatorView.ItemsSourceProperty, new Binding
            {
                Path = nameof(ItemsSource),
                Source = extendedCarouselView
            });
        }
    }
}
