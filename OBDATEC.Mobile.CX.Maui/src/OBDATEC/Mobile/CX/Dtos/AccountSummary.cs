/*
 * The account's point total and money balance, shown as its summary.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class AccountSummary
{
    public int Points { get; set; }
    public decimal Balance { get; set; }
}
