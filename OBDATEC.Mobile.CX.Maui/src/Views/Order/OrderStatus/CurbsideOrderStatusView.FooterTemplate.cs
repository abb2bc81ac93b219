/*
 * Builds the footer item view for the curbside order status page through a data template that
 * gives each view its own name scope.
 */
using Microsoft.Maui.Controls.Internals;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.Views.Base;
using OBDATEC.Mobile.CX.Maui.Views.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Views.Order.OrderStatus
{
    public partial class CurbsideOrderStatusView : BaseOrderStatusContentPage, IViewCallback
    {
        private sealed class StatusFooterItemTemplateLoader
        {
            internal object[] parentValues;
            internal CurbsideOrderStatusView root;

            /// <summary>
            /// Each call builds a new template and returns one newly created footer item view.
            /// </summary>
            internal object LoadDataTemplate() => CreateFooterItemTemplate().CreateContent();
        }

        private static DataTemplate CreateFooterItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var footerItemView = new OrderStatusFooterItemView();
                // A separate name scope per view keeps names registered in one footer view apart
                // from those in another.
                NameScope.SetNameScope(footerItemView, new NameScope());
                return footerItemView;
            });
        }
    }
}
