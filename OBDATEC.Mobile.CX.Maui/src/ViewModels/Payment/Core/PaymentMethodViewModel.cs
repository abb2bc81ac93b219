/*
 * Wraps one payment method for the UI and turns it back into an order payment payload. It can be
 * built from a card record, from a payment token, or from a bare type with an optional id and
 * text. Each constructor derives DisplayType from Type once, and because DisplayType has no setter
 * it does not follow later Type changes. Setters raise change notifications for the computed
 * properties that depend on them. The conversion methods read PaymentToken, Metadata and Type
 * together to fill the payload.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.ViewModels.Base;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core
{
    public partial class PaymentMethodViewModel : BaseItemViewModel
    {

        /// <summary>
        /// Backing field for Text; write through the property so that HasText is notified as well.
        /// </summary>
        string text;
        bool isReadyForPayment;

        /// <summary>
        /// The toolkit generates a notifying IsDefault property from this field, and IsSelected
        /// from the one below.
        /// </summary>
        [ObservableProperty]
        private bool isDefault;

        /// <summary>
        /// Writing this field directly skips the ExpiryDate, IsExpiringThisMonth and IsExpired
        /// notifications that the ExpiryDate setter raises.
        /// </summary>
        internal DateTime? expiryDate;
        [ObservableProperty]
        private bool isSelected;

        /// <summary>
        /// Leaves Type at the enum's default value, and Id, Text and DisplayType null.
        /// </summary>
        public PaymentMethodViewModel()
        {
        }

        /// <summary>
        /// Chains to the id constructor with a null Id.
        /// </summary>
        public PaymentMethodViewModel(Models.PaymentMethodType methodType, bool isReadyForPayment) : this(null, methodType, isReadyForPayment)
        {
        }

        /// <summary>
        /// IsReadyForPayment stays false here.
        /// </summary>
        public PaymentMethodViewModel(Models.PaymentMethodType methodType)
        {
            Type = methodType;
            DisplayType = Type.GetFriendlyName();
        }

        public PaymentMethodViewModel(string id, Models.PaymentMethodType methodType, bool isReadyForPayment)
        {
            Id = id;
            Type = methodType;
            DisplayType = Type.GetFriendlyName();
            IsReadyForPayment = isReadyForPayment;
        }

        public PaymentMethodViewModel (string id, string text, Models.PaymentMethodType methodType, bool isReadyForPayment)
        {
            Id = id;
            Text = text;
            Type = methodType;
            DisplayType = Type.GetFriendlyName();
            IsReadyForPayment = isReadyForPayment;
        }

        public PaymentMethodViewModel (Dtos.CardInfo cardInfo, bool isReadyForPayment = false)
        {
            Id = cardInfo.Id;
            Text = cardInfo.Number;
            Dtos.CardBrand cardBrand;
            // A brand that cannot be parsed falls back to Visa instead of failing.
            Type = Dtos.CardInfoUtility.TryParseCardBrand(cardInfo.Brand, out cardBrand) ? cardBrand.GetPaymentMethodType() : Models.PaymentMethodType.Visa;
            DisplayType = Type.GetFriendlyName();
            IsReadyForPayment = isReadyForPayment;
            
            // Both fields must be numeric and the month must be 1 to 12, or int.Parse or
            // DaysInMonth throws and construction fails. For example, month "2" in a non-leap year
            // gives day 28, so ExpiryDate is the 28th at midnight.
            var year = int.Parse(cardInfo.ExpirationYear);
            var month = int.Parse(cardInfo.ExpirationMonth);
            var day = DateTime.DaysInMonth(year, month);
            ExpiryDate = new DateTime(year, month, day);
            PaymentServiceProvider = cardInfo.PaymentServiceProvider;
        }

        public PaymentMethodViewModel (Dtos.PaymentToken paymentToken, bool isReadyForPayment = false)
        {
            PaymentToken = paymentToken;
            // The token string serves as Id, and the card's last four digits serve as Text.
            Id = paymentToken.Token;
            Text = paymentToken.CardLastFour;
            Type = paymentToken.GetPaymentMethodType();
            DisplayType = Type.GetFriendlyName();
            PaymentServiceProvider = paymentToken.PaymentServiceProvider;
            IsReadyForPayment = isReadyForPayment;
        }

        public string Id { get; protected set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                OnPropertyChanged(nameof(Text));
                // HasText is derived from Text, so bindings need its notification too.
                OnPropertyChanged(nameof(HasText));
            }
        }

        public bool HasText => !String.IsNullOrEmpty(Text);

        public bool IsReadyForPayment
        {
            get { return isReadyForPayment; }
            private set
            {
                isReadyForPayment = value;
                OnPropertyChanged(nameof(IsReadyForPayment));
            }
        }

        public DateTime? ExpiryDate
        {
            get { return expiryDate; }
            internal set
            {
                expiryDate = value; 
                OnPropertyChanged(nameof(ExpiryDate));
                // Both flags are computed from ExpiryDate, so they are raised again here. They
                // also depend on DateTime.Today, and nothing raises them when the day changes.
                OnPropertyChanged(nameof(IsExpiringThisMonth));
                OnPropertyChanged(nameof(IsExpired));
            }
        }

        /// <summary>
        /// True for any date in the current calendar month, whether or not that day has passed.
        /// </summary>
        public bool IsExpiringThisMonth => ExpiryDate.HasValue && ExpiryDate.Value.Year == DateTime.Today.Year && ExpiryDate.Value.Month == DateTime.Today.Month;

        /// <summary>
        /// Because ExpiryDate is the month's last day at midnight, a card counts as expired only
        /// from the day after that last day.
        /// </summary>
        public bool IsExpired => ExpiryDate.HasValue && ExpiryDate.Value < DateTime.Today;

        public Models.PaymentMethodType Type { get; internal set; }

        public string DisplayType { get; }

        public bool IsAutoReload { get; internal set; }

        public Dtos.PaymentToken PaymentToken { get; private set; }

        public Dtos.PaymentServiceProvider PaymentServiceProvider { get; private set; }

        public Dtos.OrderPaymentInfo ToOrderPaymentInfo ()
        {
            // The token path builds the payload from the token itself. A method without Metadata
            // is marked to be saved for future payment.
            if (PaymentToken != null)
            {
                var paymentInfo = Dtos.CardInfoUtility.ToOrderPaymentInfo(PaymentToken);
                paymentInfo.SaveForFuturePayment = Metadata == null;
                return paymentInfo;
            }
            return ToOrderPaymentInfo(Id);
        }

        /// <summary>
        /// Metadata must be null or an OrderPaymentInfoInternal, since any other type makes the
        /// casts below throw InvalidCastException. A null argument falls back to the id held in
        /// Metadata.
        /// </summary>
        public Dtos.OrderPaymentInfo ToOrderPaymentInfo(string paymentTokenOrId)
        {
            // CardLastFourDigits carries Text only for card payment types, and an empty string
            // otherwise.
            var paymentInfo = new Dtos.OrderPaymentInfo
            {
                PaymentToken = PaymentToken,
                FraudDataCollectorSessionId = PaymentToken?.FraudDataCollectorSessionId,
                PaymentType = Type.GetPaymentType(),
                PaymentCardType = Type.GetPayCardType(),
                CardLastFourDigits = Type.GetPaymentType() == Dtos.PaymentType.Card ? Text : "",
                PaymentTokenOrId = paymentTokenOrId ?? ((Models.OrderPaymentInfoInternal)Metadata)?.PaymentTokenOrId,
                SaveForFuturePayment = Metadata == null,
                PaymentServiceProvider = PaymentServiceProvider,
                PaypalAuthorizationCode = ((Models.OrderPaymentInfoInternal)Metadata)?.PaypalAuthorizationCode ?? ""
            };

            // Gift cards send no token or id, which overrides both the argument and the Metadata
            // fallback.
            if (Type == Models.PaymentMethodType.OblenoGiftCard)
            {
                paymentInfo.PaymentTokenOrId = null;
            }

            return paymentInfo;
        }

        /// <summary>
        /// Uses no state of this instance. It copies only the type, the card type and the
        /// authorization code from the given payload, puts the client ID in PaymentTokenOrId, and
        /// leaves all other fields at their defaults.
        /// </summary>
        public Dtos.OrderPaymentInfo OrderPaymentInfoGuestUserPaypal(Dtos.OrderPaymentInfo paymentInfo, string paypalClientID)
        {
            return new Dtos.OrderPaymentInfo
            {
                PaymentType = paymentInfo.PaymentType,
                PaymentCardType = paymentInfo.PaymentCardType,
                CardLastFourDigits = "",
                PaymentTokenOrId = paypalClientID,
                PaypalAuthorizationCode = paymentInfo.PaypalAuthorizationCode
            };
        }

        /// <summary>
        /// Null marks a method that both conversions flag for saving. A non-null value is read as
        /// an OrderPaymentInfoInternal.
        /// </summary>
        public object Metadata { get; set; }

        public string PaymentTypeImage
        {
            get
            {
                // Both PayPal variants share one icon, and any type not listed gets the generic
                // card icon.
                switch (this.Type)
                {
                    case Models.PaymentMethodType.AmericanExpress: return "ic_card_amex";
                    case Models.PaymentMethodType.Discover: return "ic_card_discover";
                    case Models.PaymentMethodType.Visa: return "ic_card_visa";
                    case Models.PaymentMethodType.Mastercard: return "ic_card_mastercard";
                    case Models.PaymentMethodType.PayPal:
                    case Models.PaymentMethodType.PayPalBraintree: return "ic_card_paypal";
                    case Models.PaymentMethodType.GooglePay: return "ic_googlepay";
                    case Models.PaymentMethodType.ApplePay: return "ic_applepay";
                    case Models.PaymentMethodType.Paze: return "ic_pazepay";
                    case Models.PaymentMethodType.OblenoGiftCard: return "ic_account_giftcard";
                    default:
                        return "ic_card_generic";
                }
            }
        }

        public bool IsEditable
        {
            get
            {
                // The wallet types Apple Pay, Google Pay and Paze cannot be edited; every other
                // type can.
                if ( Type == Models.PaymentMethodType.ApplePay || 
                     Type == Models.PaymentMethodType.GooglePay || 
                     Type == Models.PaymentMethodType.Paze) 
                    return false;
                else
                    return true;
            }
        }

        public bool IsGiftCard
        {
            get { return this.Type == Models.PaymentMethodType.OblenoGiftCard; }
        }
    }
}
