/*
 * Keeps running price totals. Add sums both amounts, and Price is recomputed on each read, e.g.
 * base 5 minus discount 1.5 gives 3.5.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class ItemPrice
    {
        public decimal BasePrice { get; set; }
        public decimal DiscountPrice { get; set; }
        public decimal Price => BasePrice - DiscountPrice;

        public void Add(ItemPrice itemPrice)
        {
            BasePrice += itemPrice.BasePrice;
            DiscountPrice += itemPrice.DiscountPrice;
        }
    }
}
