/*
 * Bindable data for one order-status footer row: icon, title, subtext, item type, arrow visibility
 * and separator height, which defaults to "1".
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order.OrderStatus
{
    [System.ComponentModel.Bindable(true)]
    public class OrderStatusFooterItemViewModel : Base.BaseViewModel
    {
        public string IconImage { get; set; }
        public string Title { get; set; }
        public string SubText { get; set; }
        public OrderStatusFooterItemType ItemType { get; set; }
        public bool IsArrowHidden { get; set;}
        public string SeparatorHeight { get; set; } = "1";
    }
}
