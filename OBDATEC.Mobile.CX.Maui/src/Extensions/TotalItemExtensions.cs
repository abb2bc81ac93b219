using OBDATEC.Mobile.CX.Maui.ViewModels.Order.Templates;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    public static class TotalItemExtensions
    {
        /// <summary>
        /// One display row per line item, in order; a tap on a Custom row (the tip) goes to the callback.
        /// </summary>
        public static void PopulateTotalItems(this List<TotalItemViewModel> totalItems, OrderLineItems lineItems, Func<TotalItemViewModel, Task> tapItemCallbackAsync = null)
        {
            if (lineItems is null)
                return;

            totalItems.AddRange(lineItems.Select(item => new TotalItemViewModel
            {
                Description = item.Description,
                Amount = item.Amount,
                ItemType = item.ItemType,
                TapItemCallbackAsync = tapItemCallbackAsync
            }));
        }
    }
}
