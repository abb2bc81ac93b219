/*
 * Presents several payment method providers as one, lazily concatenating their results in the
 * injected order, so each enumeration of Get calls every provider again.
 */
namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core
{

	public class AggregatePaymentMethodsProvider : IPaymentMethodsProvider
	{

		private readonly IEnumerable<IPaymentMethodsProvider> providers;

		public AggregatePaymentMethodsProvider(IEnumerable<IPaymentMethodsProvider> providers)
		{
			this.providers = providers ?? throw new ArgumentNullException(nameof(providers));
		}

		public IEnumerable<PaymentMethodViewModel> Get()
		{
			return providers.SelectMany(p => p.Get());
		}

	}

}
