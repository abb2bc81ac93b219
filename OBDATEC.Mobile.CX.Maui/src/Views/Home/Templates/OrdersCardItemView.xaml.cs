namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates
{
    /// <summary>
    /// One past or favorite meal; its actions go to the nearest IOrdersCardItemViewCommands
    /// context (HomeViewModel, CategoryViewModel).
    /// </summary>
    public partial class OrdersCardItemView : ContentView
    {
        public OrdersCardItemView()
        {
            InitializeComponent();
        }
    }
}
