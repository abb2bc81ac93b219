using OBDATEC.Mobile.CX.Maui.Services.Payment;

namespace OBDATEC.Mobile.CX.Maui.Validations
{
    /// <summary>
    /// Asks the payment provider whether the number is a card number it takes.
    /// </summary>
    public class CreditCardNumberRule : IValidationRule<string>
    {
        private readonly IPaymentProviderService paymentProviderService;

        public CreditCardNumberRule(IPaymentProviderService paymentProviderService)
        {
            this.paymentProviderService = paymentProviderService;
        }

        public string ValidationMessage { get; set; }

        public bool Check(string value) => paymentProviderService.ValidCardNumber(value);
    }
}
