/*
 * Declares a class with no members of its own in the Payment namespace.
 */
namespace OBDATEC.Mobile.CX.Dtos.Payment;

public class MerchantCredentials
{
}
