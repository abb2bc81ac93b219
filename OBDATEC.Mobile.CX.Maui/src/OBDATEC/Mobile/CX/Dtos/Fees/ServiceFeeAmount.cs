/*
 * Holds a fee's net amount and tax; GrossAmount recomputes their sum on each read.
 */
namespace OBDATEC.Mobile.CX.Dtos.Fees;

public class ServiceFeeAmount
{
    public string Name { get; set; }
    public decimal Amount { get; set; }
    public decimal Tax { get; set; }
    public decimal GrossAmount => Amount + Tax;
}
