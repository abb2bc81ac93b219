// Stand-in for the app's backend: the stored-value card (balance, load, transfer), payment methods
// and wallet, Paze sessions (IPaymentApi), Chase's card encryption scripts and sent gift cards (IVirtualGiftCardApi). Stored-value
// balances are the backend's own; every card, PayPal, Google Pay or Paze payment goes through
// Store.Charge, which declines unless a test sets ApprovePayments.
using Newtonsoft.Json.Linq;
using OBDATEC.Mobile.CX.Dtos.Payment.Paze;
using OBDATEC.Mobile.CX.Dtos.VirtualGiftCard;
using TransactionType = OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionType;

namespace OBDATEC.Stubs.Api;

public static class PaymentRoutes
{
    public static void Map(WebApplication app)
    {
        app.On("GET", "/me/giftcard", c => Card(c.S, c.User), auth: true);
        app.On("POST", "/payment/giftcard", c =>
        {
            var r = c.Body<GiftCardBalanceRequest>();
            var card = Known(c.S, r.CardNumber, r.SecurityCode);
            return new GiftCard { Number = card.Number, Balance = card.Balance, IsActivated = true };
        }, auth: true);
        app.On("POST", "/me/giftcard/load", c =>
        {
            var r = c.Body<GiftCardLoadRequest>();
            var type = r.PaymentToken?.PaymentType ?? c.User.PaymentMethods.FirstOrDefault(m => m.CardInfo?.Id == r.PaymentId)?.PaymentMethodType
                ?? throw ApiError.Bad(ErrorCode.CardMissingInWallet);
            return Load(c, r.Amount, type);
        }, auth: true);
        app.On("POST", "/me/giftcard/load_using_paypal", c => Load(c, c.Body<GiftCardLoadUsingPaypalRequest>().Amount, PaymentType.PayPal), auth: true);
        app.On("POST", "/me/giftcard/load_using_another_card", c =>
        {
            var r = c.Body<TransferGiftCardBalanceRequest>();
            var from = Known(c.S, r.CardNumber, r.SecurityCode);
            var to = c.S.Cards[c.User.CardNumber];
            if (from == to) throw ApiError.Bad(ErrorCode.IncorrectGiftCardNumber);
            to.Balance += from.Balance;
            from.Balance = 0;
            return Card(c.S, c.User);
        }, auth: true);

        app.On("GET", "/me/wallet", c => c.User.Wallet, auth: true);
        app.On("POST", "/me/payment_methods/auto_reload", c =>
        {
            var r = JObject.Parse(c.BodyText ?? "{}");
            var token = (string)r["Token"];
            var method = c.User.PaymentMethods.FirstOrDefault(m => m.CardInfo?.Id == token) ?? throw ApiError.Bad(ErrorCode.FailedToSaveAutoReloadSettings);
            c.User.Wallet.AutoReload = new AutoReload { MinimumBalance = (double?)r["MinimumBalance"] ?? 10, ReloadAmount = (double?)r["ReloadAmount"] ?? 25, Token = token };
            c.User.Wallet.ReloadPaymentType = method.PaymentMethodType;
            foreach (var m in c.User.PaymentMethods) m.IsAutoReload = m == method;
            return null;
        }, auth: true);
        app.On("GET", "/me/payment_methods", c => c.User.PaymentMethods, auth: true);
        app.On("POST", "/me/payment_methods", c =>
        {
            var r = c.Body<PaymentMethodRequest>();
            var type = r.PaymentToken?.PaymentType ?? (Enum.TryParse<PaymentType>(r.PaymentType, true, out var t) ? t : throw ApiError.Bad(ErrorCode.IncorrectRequestParams));
            if (c.User.PaymentMethods.Count >= 5) throw ApiError.Bad(ErrorCode.ExceededPaymentMethodMax);
            // Keeping a card, PayPal or Google Pay asks the processor to vault it: declined unless approved.
            c.S.Charge(type, 0.01m);
            var card = r.PaymentToken?.CardInfo ?? new CardInfo();
            card.Id = Store.NewToken();
            card.Number = CardInfoUtility.GetLastFourDigits(r.PaymentToken?.CardLastFour ?? card.Number);
            card.CardBrand = r.PaymentToken?.CardBrand ?? card.CardBrand;
            if (c.User.PaymentMethods.Any(m => m.PaymentMethodType == type && m.CardInfo.Number == card.Number && card.Number != null)) throw ApiError.Bad(ErrorCode.CardAlreadyExistsInWallet);
            var method = new PaymentMethod { PaymentMethodType = type, CardInfo = card, IsDefault = r.IsDefault || c.User.PaymentMethods.Count == 0, IsAutoReload = r.IsAutoReload };
            if (method.IsDefault) c.User.PaymentMethods.ForEach(m => m.IsDefault = false);
            c.User.PaymentMethods.Add(method);
            c.User.Wallet.IsFirstLoad = false;
            return null;
        }, auth: true);
        app.On("PATCH", "/me/payment_methods/{paymentType}", c =>
        {
            var r = c.Body<UpdatePaymentMethodRequest>();
            var method = Method(c, r.Token);
            if (r.UpdateCardInfo != null)
            {
                method.CardInfo.ExpirationMonth = r.UpdateCardInfo.ExpirationMonth ?? method.CardInfo.ExpirationMonth;
                method.CardInfo.ExpirationYear = r.UpdateCardInfo.ExpirationYear ?? method.CardInfo.ExpirationYear;
                method.CardInfo.ZipCode = r.UpdateCardInfo.ZipCode ?? method.CardInfo.ZipCode;
            }
            if (r.IsDefault) c.User.PaymentMethods.ForEach(m => m.IsDefault = m == method);
            method.IsAutoReload = r.IsAutoReload;
            return null;
        }, auth: true);
        app.On("DELETE", "/me/payment_methods/{paymentType}", c =>
        {
            var method = Method(c, c.Body<PaymentTokenRequest>().Token);
            c.User.PaymentMethods.Remove(method);
            if (method.IsDefault && c.User.PaymentMethods.Count > 0) c.User.PaymentMethods[0].IsDefault = true;
            if (c.User.Wallet.AutoReload?.Token == method.CardInfo.Id) { c.User.Wallet.AutoReload = null; c.User.Wallet.ReloadPaymentType = null; }
            return null;
        }, auth: true);
        app.On("POST", "/me/payment_methods/default", c =>
        {
            var r = c.Body<PaymentTypeRequest>();
            var method = Method(c, r.Token);
            c.User.PaymentMethods.ForEach(m => m.IsDefault = m == method);
            return null;
        }, auth: true);
        app.On("GET", "/me/payment_methods/default", c => c.User.PaymentMethods.FirstOrDefault(m => m.IsDefault), auth: true);
        app.On("POST", "/me/payment_methods/{paymentType}", c => Method(c, c.Body<PaymentTokenRequest>().Token), auth: true);
        app.On("GET", "/payment/active-provider", c => Http.With(new UserPaymentServiceProvider(), new { PaymentServiceProvider = PaymentServiceProvider.Chase }));
        app.On("GET", "/payment/merchant-credentials", c =>
        {
            if (c.QueryInt("locationId") is { } id) c.S.Site(id);
            return new { PaymentServiceProvider = PaymentServiceProvider.Chase, MerchantId = "stand-in", Environment = "Test" };
        });
        app.On("POST", "/payment/paze-session", c =>
        {
            var r = c.Body<CreateSessionRequest>();
            c.S.Charge(PaymentType.PazeCard, r.TransactionAmount);
            var id = Guid.NewGuid().ToString("N");
            var session = new SessionResponse { ClientUrl = $"{c.Http.Request.Scheme}://{c.Http.Request.Host}/paze/{id}", Payload = JsonConvert.SerializeObject(new { SessionId = id, r.TransactionAmount, r.EmailAddress }) };
            c.S.PazeSessions[id] = session;
            return session;
        });
        app.On("GET", "/payment/paze-session/{sessionId}", c => c.S.PazeSessions.GetValueOrDefault(c.Route("sessionId")) ?? throw ApiError.NotFound(ErrorCode.NoData));

        // Chase's card encryption scripts (PIE) as the app runs them in its JavaScript engine: getkey.js leaves the key in
        // PIE (key_id, phase); encryption.js takes a card number's digits as the app's form gives them (dashes or spaces
        // between), checks them (Luhn) and protects them (all but the first six and last four) and the CVV digit by digit
        // with the key's digits, with a check value over both; null for a failing number.
        var keyId = Store.Digits(12);
        app.MapGet("/chase/pie/v1/{subscriber}/getkey.js", (string subscriber) => Results.Text($"var PIE = {{ key_id: '{keyId}', phase: '0' }};", "text/javascript"));
        app.MapGet("/chase/pie/v1/encryption.js", () => Results.Text("""
            function ValidatePANChecksum(pan) {
              pan = String(pan).replace(/\D/g, ''); var sum = 0;
              for (var i = 0; i < pan.length; i++) {
                var d = pan.charCodeAt(pan.length - 1 - i) - 48;
                if (d < 0 || d > 9) return false;
                if (i % 2) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
              }
              return pan.length >= 12 && sum % 10 == 0;
            }
            function protect(digits) {
              var key = String(PIE.key_id), out = '';
              for (var i = 0; i < digits.length; i++) out += (digits.charCodeAt(i) + key.charCodeAt(i % key.length) - 96) % 10;
              return out;
            }
            function ProtectPANandCVV(pan, cvv, split) {
              pan = String(pan).replace(/\D/g, ''); cvv = String(cvv);
              if (!ValidatePANChecksum(pan)) return null;
              var number = pan.substring(0, 6) + protect(pan.substring(6, pan.length - 4)) + pan.substring(pan.length - 4);
              var code = protect(cvv), text = number + code, h = 2166136261;
              for (var i = 0; i < text.length; i++) { h ^= text.charCodeAt(i); h = Math.imul(h, 16777619) >>> 0; }
              return [number, code, h.toString(16)];
            }
            """, "text/javascript"));

        app.On("GET", "/gift-cards/configuration", c => c.S.Seed.GiftCards);
        app.On("POST", "/gift-cards/validate", c => Validate(c.S, c.Body<ValidateRequest>()), auth: true);
        app.On("POST", "/gift-cards", c =>
        {
            var r = c.Body<PurchaseRequest>();
            var check = Validate(c.S, JsonConvert.DeserializeObject<ValidateRequest>(c.BodyText));
            if (r.PaymentInfo == null) throw ApiError.Bad(ErrorCode.VGCInvalidPaymentmethod);
            OrderRoutes.Pay(c.S, c.User, r.PaymentInfo, check.Total);
            var id = Guid.NewGuid();
            var card = new BalanceInquiryResponse
            {
                Id = id, Balance = r.Amount, QrCodeImageUrl = $"{c.Http.Request.Scheme}://{c.Http.Request.Host}/gift-cards/{id}/qr",
                Transactions = new() { new TransactionItem { TransactionId = Guid.NewGuid().ToString("N"), Type = TransactionType.LoadAdjustment, Amount = r.Amount, TransactionDateTimeUtc = DateTime.UtcNow } }
            };
            c.S.VirtualGiftCards[id] = (card, c.User, r);
            // The mail carries the card's link on the brand's website, this machine by the name the app's links use.
            var link = $"{c.Http.Request.Scheme}://localhost:{c.Http.Request.Host.Port}/giftcard?AppLink=OnlineGiftCard&cardId={id}&transfer=true";
            c.S.Outbox.Add(new Mail(JObject.Parse(c.BodyText).SelectToken("Recipient.Email")?.ToString(), $"{r.Sender?.Name} sent you a gift card", link));
            return new PurchaseResponse { OrderId = id.ToString() };
        }, auth: true);
        app.On("GET", "/gift-cards/{guid}", c => Gift(c).Card);
        app.On("POST", "/gift-cards/{guid}/transfer", c =>
        {
            var (card, _, _) = Gift(c);
            if (card.Balance <= 0) throw ApiError.Bad(ErrorCode.GiftCardIsInactiveOrCancelled);
            var amount = card.Balance;
            c.S.Cards[c.User.CardNumber].Balance += amount;
            card.Balance = 0;
            return Transaction(card, TransactionType.Redemption, amount);
        }, auth: true);
        app.On("POST", "/gift-cards/{guid}/refund", c =>
        {
            var (card, buyer, request) = Gift(c);
            if (buyer != c.User) throw new ApiError(403, (int)ErrorCode.PermissionDenied);
            if (card.Balance < request.Amount) throw ApiError.Bad(ErrorCode.GiftCardIsInactiveOrCancelled);
            if (request.PaymentInfo.PaymentType is PaymentType.GiftCard or PaymentType.OblenoGiftCard) c.S.Cards[request.PaymentInfo.PaymentTokenOrId].Balance += card.Balance;
            var amount = card.Balance;
            card.Balance = 0;
            return Transaction(card, TransactionType.Refund, amount);
        }, auth: true);
    }

    private static GiftCard Card(Store s, Account user)
    {
        var card = s.Cards[user.CardNumber];
        return new GiftCard { Number = card.Number, Balance = card.Balance, IsActivated = true };
    }

    private static StoredValueCard Known(Store s, string number, string pin)
    {
        var card = s.Cards.GetValueOrDefault(number?.Replace(" ", "") ?? "") ?? throw ApiError.Bad(ErrorCode.IncorrectGiftCardNumber);
        return card.SecurityCode == pin ? card : throw ApiError.Bad(ErrorCode.IncorrectGiftCardPin);
    }

    private static GiftCard Load(Call c, decimal amount, PaymentType type)
    {
        if (amount < 5 || amount > 500) throw ApiError.Bad(ErrorCode.GiftCardExceedsLimit);
        c.S.Charge(type, amount);
        c.S.Cards[c.User.CardNumber].Balance += amount;
        c.User.Wallet.IsFirstLoad = false;
        return Card(c.S, c.User);
    }

    private static PaymentMethod Method(Call c, string token) =>
        c.User.PaymentMethods.FirstOrDefault(m => m.CardInfo?.Id == token) ?? throw ApiError.NotFound(ErrorCode.CardMissingInWallet);

    private static (BalanceInquiryResponse Card, Account Buyer, PurchaseRequest Request) Gift(Call c) =>
        Guid.TryParse(c.Route("guid"), out var id) && c.S.VirtualGiftCards.TryGetValue(id, out var g) ? g : throw ApiError.NotFound(ErrorCode.IncorrectGiftCardNumber);

    private static object Transaction(BalanceInquiryResponse card, TransactionType type, decimal amount)
    {
        var t = new TransactionItem { TransactionId = Guid.NewGuid().ToString("N"), Type = type, Amount = amount, TransactionDateTimeUtc = DateTime.UtcNow };
        card.Transactions.Add(t);
        return Http.With(new TransactionResponse(), new { t.TransactionId, t.Type, t.Amount, card.Balance });
    }

    /// <summary>The gift-card checks: amount on the configured range, a known card image, names, email and a future send date.</summary>
    private static ValidateResponse Validate(Store s, ValidateRequest r)
    {
        var range = s.Seed.GiftCards.AmountRange;
        if (r.Amount < range.Start || r.Amount > range.End || (range.Interval > 0 && (r.Amount - range.Start) % range.Interval != 0)) throw ApiError.Bad(ErrorCode.VGCInvalidAmount);
        if (s.Seed.GiftCards.CardImages.All(i => i.Id != r.CardImageId)) throw ApiError.Bad(ErrorCode.VGCInvalidImage);
        if (r.Message?.Length > 250) throw ApiError.Bad(ErrorCode.VGCInvalidMessage);
        var recipient = JObject.FromObject(r.Recipient ?? new object());
        if (string.IsNullOrWhiteSpace((string)recipient["Name"])) throw ApiError.Bad(ErrorCode.VGCInvalidRecipientName);
        if (!System.Text.RegularExpressions.Regex.IsMatch((string)recipient["Email"] ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$")) throw ApiError.Bad(ErrorCode.VGCInvalidRecipientEmail);
        if (string.IsNullOrWhiteSpace(r.Sender?.Name)) throw ApiError.Bad(ErrorCode.VGCInvalidSenderName);
        if (r.SendDateTimeUtc < DateTime.UtcNow.AddMinutes(-5)) throw ApiError.Bad(ErrorCode.VGCInvalidSenderDate);
        if (r.SendDateTimeZoneId is { } tz && s.Seed.GiftCards.TimeZones.All(z => z.Id != tz)) throw ApiError.Bad(ErrorCode.VGCInvalidTimeZone);
        return new ValidateResponse { Subtotal = r.Amount, Tax = 0, Total = r.Amount, Message = r.Message, Recipient = r.Recipient, Sender = r.Sender, SendDateTimeUtc = r.SendDateTimeUtc, SendDateTimeZoneId = r.SendDateTimeZoneId };
    }
}
