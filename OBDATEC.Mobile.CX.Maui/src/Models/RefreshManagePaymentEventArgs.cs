/*
 * Defines a plain class with no data and an empty constructor.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
	public class RefreshManagePaymentEventArgs
	{
		public RefreshManagePaymentEventArgs()
		{

		}
	}
}
