/*
 * Builds the list of payment methods for checkout and the wallet, and runs gift card loads,
 * balance transfers and payment method changes against the payment service. LoadPaymentDetailAsync
 * is the main path. It reads the gift card balance, with a timeout and a possible automatic
 * reload, then refreshes the payment preference. It merges the server's stored methods with the
 * device-provided ones, Paze and any temporary card, and preselects one. State is shared between
 * this instance's lists and SecurityContext, which holds the payment preference, gift card info
 * and available methods; each load, transfer or method change rewrites part of it afterward, and
 * each gift card load or transfer first gets a fraud session id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using OBDATEC.Mobile.CX.Client.Services.Order;
using OBDATEC.Mobile.CX.Dtos;
using OBDATEC.Mobile.CX.Maui.Extensions;
using OBDATEC.Mobile.CX.Maui.Models;
using OBDATEC.Mobile.CX.Maui.Services.Base;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;
using OBDATEC.Mobile.CX.Maui.Utilities;
using OBDATEC.Mobile.CX.Maui.ViewModels.Payment.Core;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment
{
    public class PaymentMethodService : BaseService, IPaymentMethodService
    {
        /// <summary>
        /// Set by LoadPaymentDetailAsync to the list returned from GetPaymentMethodsAsync, which is
        /// the ReadyPaymentMethods list itself, so a gift card entry appended there also shows up
        /// in ReadyPaymentMethods.
        /// </summary>
        public List<PaymentMethodViewModel> PaymentMethodViewModels { get; set; }
        /// <summary>
        /// Written only by LoadPaymentDetailAsync, and may be null when no method could be chosen.
        /// </summary>
        public PaymentMethodViewModel SelectedPaymentMethodViewModel { get; private set; }
        public GiftCard GiftCard { get; set; }
        /// <summary>
        /// Rebuilt on each LoadPaymentMethodsAsync call from stored, device, Paze and temporary
        /// methods, keeping only entries with IsReadyForPayment set; IsGiftCardOnly and
        /// IsNonAcceptableVirtualGiftCardPaymentMethods read it.
        /// </summary>
        public List<PaymentMethodViewModel> ReadyPaymentMethods { get; set; }
        /// <summary>
        /// Methods the user could still set up; only assigned when
        /// SecurityContext.PaymentPreference is non-null, otherwise the previous value stays.
        /// </summary>
        public List<PaymentMethodViewModel> ConfigurablePaymentMethods { get; set; }
        /// <summary>
        /// Methods mapped from the server on the last load; CanAddPaymentMethod counts against this
        /// list, so it reflects the most recent LoadPaymentMethodsAsync call.
        /// </summary>
        private List<PaymentMethodViewModel> storedCards = [];
        /// <summary>
        /// Only its first entry is checked against saved methods, and the whole list is cleared
        /// when that entry duplicates one.
        /// </summary>
        private List<PaymentMethodViewModel> temporaryCards = [];
        private readonly IOrderService orderService;
        private readonly IPaymentService paymentService;
        private readonly IDevicePaymentService devicePaymentService;
        private readonly IPayPalPaymentProviderServiceManager payPalPaymentProviderServiceManager;
        private readonly IFraudCollectorSessionTrackerService fraudCollectorSessionTrackerService;

        public PaymentMethodService(IOrderService orderService
                              , IPaymentService paymentService
                              , IDevicePaymentService devicePaymentService
                              , IPayPalPaymentProviderServiceManager payPalPaymentProviderServiceManager
                              , IFraudCollectorSessionTrackerService fraudCollectorSessionTrackerService)
        {
            this.orderService = orderService;
            this.paymentService = paymentService;
            this.devicePaymentService = devicePaymentService;
            this.payPalPaymentProviderServiceManager = payPalPaymentProviderServiceManager;
            this.fraudCollectorSessionTrackerService = fraudCollectorSessionTrackerService;
        }

        /// <summary>
        /// Gift card is fetched first because its balance feeds both the stored gift card entry's
        /// label and the selection rule below. Returns the chosen method and also stores it, the
        /// list and the gift card on this instance.
        /// </summary>
        public async Task<PaymentMethodViewModel> LoadPaymentDetailAsync(decimal orderTotal)
        {
            // get gift card and payment methods
            var giftCard = await GetGiftCardAsync();
            // GetPaymentMethodsAsync can return the ReadyPaymentMethods property, which is null
            // before any load, so an empty list is used instead.
            var paymentMethods = (await GetPaymentMethodsAsync(giftCard)) ?? new List<PaymentMethodViewModel>();

            // if there are no existing gift cards, set selected gift card context
            var giftCardPaymentMethod = (!paymentMethods.Any(p => p.Type == PaymentMethodType.OblenoGiftCard)
                ? AddGiftCardToPaymentMethods(giftCard, paymentMethods)
                : null);

            // select the payment method to use
            var selectedPaymentMethod = SelectPaymentMethod(orderTotal, paymentMethods, giftCardPaymentMethod, giftCard?.Balance ?? 0M);

            PaymentMethodViewModels = paymentMethods;
            GiftCard = giftCard;
            SelectedPaymentMethodViewModel = selectedPaymentMethod;

            return selectedPaymentMethod;
        }

        /// <summary>
        /// Order matters: stored methods come first, then the device list gets Paze at the front.
        /// Ready device methods get their default flag, and the unready ones become the
        /// configurable list. The temporary card is dropped if it duplicates anything, and only
        /// then appended before filtering for readiness.
        /// </summary>
        private async Task LoadPaymentMethodsAsync(GiftCard giftCard)
        {

            storedCards = await GetAllPaymentMethodsAsync(giftCard);
            List<PaymentMethodViewModel> additionalPaymentMethods = await devicePaymentService.GetAdditionalPaymentMethodsProvidersAsync();
            // The device list is mutated in place, so Paze sits at index 0 of
            // additionalPaymentMethods and therefore follows the stored methods in the combined
            // list.
            additionalPaymentMethods = AddPazePaymentMethod(additionalPaymentMethods);

            // Only ready device methods get IsDefault set here; stored methods take IsDefault from
            // the server mapping instead.
            await MapForDefault([.. additionalPaymentMethods.Where(pm => pm.IsReadyForPayment)]).ConfigureAwait(false);

            GenerateConfigurablePaymentMethods([.. additionalPaymentMethods.Where(pm => !pm.IsReadyForPayment)]);

            var allCollections = storedCards.Concat(additionalPaymentMethods).ToList();

            // Runs before temporaryCards is appended so the temporary card is compared only
            // against saved and device methods, not against itself.
            ValidateTemporaryPaymentMethods(allCollections);

            allCollections.AddRange(temporaryCards);

            ReadyPaymentMethods = [.. allCollections.Where(pm => pm.IsReadyForPayment)];
        }

        private List<PaymentMethodViewModel> AddPazePaymentMethod(List<PaymentMethodViewModel> additionalPaymentMethods)
        {
            // A null argument becomes a new list; a non-null one is modified and returned, so
            // callers see Paze inserted into their own list.
            var availablePaymentMethods = additionalPaymentMethods ?? [];
            availablePaymentMethods.Insert(0, new PaymentMethodViewModel(PaymentMethodType.Paze, true));
            return availablePaymentMethods;
        }

        /// <summary>
        /// With stored methods, each is mapped: PayPal types via their method type, the gift card
        /// only if a balance was fetched, cards with a parsed expiry date. Other types are skipped.
        /// With none stored, placeholder entries are built from the payment preference instead.
        /// </summary>
        private async Task<List<PaymentMethodViewModel>> GetAllPaymentMethodsAsync(GiftCard giftCard)
        {
            // load preferred method
            var preferedPaymentMethods = await paymentService.GetAllPaymentMethodsAsync().ConfigureAwait(false);
            var paymentMethods = new List<PaymentMethodViewModel>();

            if (preferedPaymentMethods.Any())
            {
                // map into PaymentMethodViewModel
                preferedPaymentMethods.ForEach(pm =>
                {
                    PaymentMethodViewModel viewModel = null;

                    if (pm.PaymentMethodType.IsPayPalPaymentType())
                    {
                        // PayPal variants are checked before the switch, so they never reach the
                        // gift card or card cases.
                        viewModel = new PaymentMethodViewModel(pm.PaymentMethodType.GetPaymentMethodType(), true);
                    }
                    else
                    {
                        switch (pm.PaymentMethodType)
                        {
                            // Gift card
                            case PaymentType.OblenoGiftCard:
                                // A stored gift card is dropped when the balance fetch returned
                                // null, which lets LoadPaymentDetailAsync append one later only if
                                // a gift card was actually loaded.
                                if (giftCard != null)
                                {
                                    // Balance is formatted as US currency with two decimals, e.g.
                                    // 12.5 becomes "$12.50".
                                    var balance = $"{giftCard.Balance.ToString("C2", Constants.USCulture)}";
                                    viewModel = new PaymentMethodViewModel(string.Empty, balance, PaymentMethodType.OblenoGiftCard, true);
                                }
                                break;
                            // card
                            case PaymentType.Card:
                                var cardInfo = pm.CardInfo;
                                viewModel = new PaymentMethodViewModel(cardInfo, true)
                                {
                                    ExpiryDate = cardInfo.ParseToCCExpiryDateTime()
                                };
                                break;
                        }
                    }

                    // Types not handled above leave viewModel null and are skipped, so the result
                    // can hold fewer entries than the server returned.
                    if (viewModel != null)
                    {
                        viewModel.IsDefault = pm.IsDefault;
                        viewModel.IsAutoReload = pm.IsAutoReload;
                        paymentMethods.Add(viewModel);
                    }
                });
            }
            else
            {
                // The cached preference in SecurityContext is reused when present; otherwise it is
                // fetched, which also stores it in SecurityContext.
                var paymentPreference = SecurityContext.PaymentPreference ?? await GetPaymentPreferenceAsync().ConfigureAwait(false);

                if (!(preferedPaymentMethods.Any(x => x.PaymentMethodType == PaymentType.Card)))
                {
                    // Generic card placeholder for the user to add a card.
                    paymentMethods.Add(new PaymentMethodViewModel(PaymentMethodType.GenericCreditDebitCard));
                }

                if (paymentPreference.PaymentTypes != null)
                {
                    if (!(preferedPaymentMethods.Any(x => x.PaymentMethodType.IsPayPalPaymentType())))
                    {
                        // Only the first PayPal variant in the preference becomes a placeholder,
                        // so at most one PayPal entry is added.
                        PaymentType? payPalPayment = paymentPreference.PaymentTypes.FirstOrDefault(p => p.IsPayPalPaymentType());
                        if (payPalPayment is not null)
                        {
                            paymentMethods.Add(new PaymentMethodViewModel(payPalPayment.Value.GetPaymentMethodType()));
                        }
                    }
                }
            }

            return paymentMethods;
        }

        /// <summary>
        /// Only Apple Pay and Google Pay can come out as default here, and only when the
        /// preference's default type matches; any other method type returns false. The preference
        /// is fetched first when SecurityContext has none.
        /// </summary>
        public async Task<bool> CheckForDefaultAsync(PaymentMethodType paymentMethodType)
        {
            if (SecurityContext.PaymentPreference == null)
            {
                await GetPaymentPreferenceAsync().ConfigureAwait(false);
            }

            var isDefault = false;
            var paymentPreference = SecurityContext.PaymentPreference;
            bool ApplePay = paymentMethodType == PaymentMethodType.ApplePay
                && paymentPreference.DefaultPaymentType == PaymentType.ApplePay;
            bool GooglePay = paymentMethodType == PaymentMethodType.GooglePay
                && paymentPreference.DefaultPaymentType == PaymentType.GooglePay;
            if (ApplePay || GooglePay)
            {
                isDefault = true;
            }

            return isDefault;
        }

        /// <summary>
        /// Each call goes to the payment service and overwrites SecurityContext.PaymentPreference,
        /// so callers use this to refresh the shared preference after a change.
        /// </summary>
        public async Task<PaymentPreference> GetPaymentPreferenceAsync()
        {
            var paymentPreference = await paymentService.GetPaymentPreferenceAsync().ConfigureAwait(false);
            SecurityContext.PaymentPreference = paymentPreference;
            return paymentPreference;
        }

        /// <summary>
        /// Recomputes ConfigurablePaymentMethods from a fresh device provider list, with the same
        /// generic card and optional PayPal entries as during a full load.
        /// </summary>
        public async Task LoadConfigurablePaymentMethodsAsync()
        {
            var additionalPaymentMethods = await devicePaymentService.GetAdditionalPaymentMethodsProvidersAsync();
            GenerateConfigurablePaymentMethods([.. additionalPaymentMethods.Where(pm => !pm.IsReadyForPayment)]);
        }


        #region Apple/Google Pay / Any Relevant System Actions

        public async Task<GiftCard> GetBalanceAndTriggerAutoReloadAsync()
        {
            // isFromCache is false so the balance comes from the server, which the reload
            // threshold check needs.
            var giftCard = await paymentService.GetGiftCardBalanceRemoteAsync(isFromCache: false).ConfigureAwait(false);
            giftCard = await CheckAndTriggerAutomaticReloadAsync(giftCard).ConfigureAwait(false);
            return giftCard;
        }

        public async Task<GiftCard> LoadGiftCardWithPayPalAsync(
            decimal amount,
            string clientMetadataId,
            PaymentType paymentType,
            GiftCardLoadType loadType,
            TimeSpan? timeSpan = null)
        {
            // The fraud session id is awaited while the request is being built, so collection
            // finishes before the load is sent; a failed collection leaves SessionId null.
            var loadUsingPaypalRequest = new GiftCardLoadUsingPaypalRequest
            {
                Amount = amount,
                ClientMetadataId = clientMetadataId,
                LoadType = loadType,
                TransactionDate = DateTimeOffset.Now,
                OriginPoint = OrderOriginPoint.Mobile,
                SessionId = await GetFraudSessionIdAsync(null, paymentType),
                TimeOnWalletReloadScreen = SetScreenTime(timeSpan),
            };

            // After the load, the returned gift card replaces SecurityContext.GiftCardInfo and the
            // cached copy via UpdateGiftCardInfoAsync.
            var giftCard = await paymentService.LoadGiftCardUsingPaypalAsync(loadUsingPaypalRequest).ConfigureAwait(false);
            await UpdateGiftCardInfoAsync(giftCard).ConfigureAwait(false);
            return giftCard;
        }

        public async Task<GiftCard> LoadGiftCardWithCardAsync(
            decimal amount,
            string cardId,
            GiftCardLoadType loadType,
            TimeSpan? timeSpan = null)
        {
            // Fraud data for card loads is always collected under the card payment type.
            var sessionId = await GetFraudSessionIdAsync(null, PaymentType.Card);
            var request = new GiftCardLoadRequest
            {
                Amount = amount,
                PaymentId = cardId,
                HasRegisteredCardId = true,
                LoadType = loadType,
                TransactionDate = DateTimeOffset.Now,
                OriginPoint = OrderOriginPoint.Mobile,
                SessionId = sessionId,
                TimeOnWalletReloadScreen = SetScreenTime(timeSpan)
            };

            var giftCard = await paymentService.LoadGiftCardUsingCardAsync(request).ConfigureAwait(false);
            await UpdateGiftCardInfoAsync(giftCard).ConfigureAwait(false);
            return giftCard;
        }

        public async Task<GiftCard> LoadGiftCardWithDevicePaymentAsync(decimal amount, GiftCardLoadType loadType, TimeSpan? timeSpan = null)
        {
            // The device wallet is prompted first; a null token ends the load here with no server
            // call and a null result.
            var paymentToken = await devicePaymentService.SubmitPaymentAsync(null, amount);

            if (paymentToken == null)
            {
                return null;
            }

            // The session id uses the device service's own payment type, so the collector matches
            // the wallet used.
            var sessionId = await GetFraudSessionIdAsync(null, devicePaymentService.PaymentType);
            var request = new GiftCardLoadRequest
            {
                Amount = amount,
                PaymentId = paymentToken.Token,
                PaymentToken = paymentToken,
                LoadType = GiftCardLoadType.UploadOnDemand,
                TransactionDate = DateTimeOffset.Now,
                SessionId = sessionId,
                OriginPoint = OrderOriginPoint.Mobile,
                TimeOnWalletReloadScreen = SetScreenTime(timeSpan)
            };

            var giftCard = await paymentService.LoadGiftCardUsingCardAsync(request).ConfigureAwait(false);
            await UpdateGiftCardInfoAsync(giftCard).ConfigureAwait(false);
            return giftCard;
        }

        /// <summary>
        /// Ties collection to the order's idempotency key, so repeated calls for one order collect
        /// only once, tracked through the session tracker. The session id is still returned when
        /// collection was skipped or failed. Any exception is swallowed; whatever sessionId held at
        /// that point is returned, which is null if the failure came before GetSessionId.
        /// </summary>
        public async Task<string> CollectFraudData(PaymentServiceProvider? paymentServiceProvider, PaymentType paymentType)
        {
            string sessionId = null;
            try
            {
                var fraudDataCollector = paymentService.GetFraudDataCollector(paymentServiceProvider, paymentType);
                if (fraudDataCollector != null && fraudDataCollector.SupportsPaymentType(paymentType))
                {
                    var idempotencyKey = await orderService.GetIdempotencyKeyAsync().ConfigureAwait(false);
                    sessionId = fraudDataCollector.GetSessionId(idempotencyKey);

                    // SetSessionCollected runs only after a successful collection, so a failed one
                    // is retried on the next call with the same key.
                    if (!fraudCollectorSessionTrackerService.SessionCollected(idempotencyKey))
                    {
                        var success = await fraudDataCollector.CollectAsync(sessionId).ConfigureAwait(false);
                        if (success)
                        {
                            fraudCollectorSessionTrackerService.SetSessionCollected(idempotencyKey);
                        }
                    }
                }
            }
            catch
            { }

            return sessionId;
        }

        #endregion

        #region Payment Management

        public async Task<PaymentMethod> GetPaymentMethodAsync(string cardId)
        {
            // The card id is sent as the token of a card-type lookup request.
            return await paymentService.GetPaymentMethodAsync(PaymentType.Card, new PaymentTokenRequest { Token = cardId }).ConfigureAwait(false);
        }

        public async Task<PaymentToken> TokenizeCardAsync(CardInfoClient cardInfo)
        {
            // Tokenizing goes through the provider chosen for the custom method, not through the
            // device or PayPal services.
            var paymentProviderService = await paymentService.GetPaymentProviderServiceAsync(PaymentServiceProviderMethod.Custom).ConfigureAwait(false);
            return await paymentProviderService.TokenizeCardAsync(cardInfo).ConfigureAwait(false);
        }

        public async Task AddCardWithTokenAsync(PaymentToken token, bool isDefault, bool isAutoReload = false)
        {
            var cardRequest = new PaymentMethodRequest
            {
                Token = token.Token,
                IsDefault = isDefault,
                IsAutoReload = isAutoReload,
                PaymentType = PaymentType.Card.GetPaymentMethod(),
                PaymentToken = token
            };

            await paymentService.AddPaymentMethodAsync(cardRequest).ConfigureAwait(false);
            // Re-reading the preference after each change keeps SecurityContext in step with the
            // new default and auto-reload settings; UpdateCardAsync, UpdatePaymentMethodAsync,
            // RemoveCardAsync and RemovePaymentMethodAsync do the same.
            await GetPaymentPreferenceAsync().ConfigureAwait(false);
        }

        public async Task UpdateCardAsync(UpdateCardInfo updateCardInfo, bool isDefault, bool isAutoReload = false)
        {
            var updatePaymentRequest = new UpdatePaymentMethodRequest
            {
                UpdateCardInfo = updateCardInfo,
                IsDefault = isDefault,
                IsAutoReload = isAutoReload,
                Token = updateCardInfo.Id
            };

            await paymentService.UpdatePaymentMethodAsync(PaymentType.Card, updatePaymentRequest).ConfigureAwait(false);
            await GetPaymentPreferenceAsync().ConfigureAwait(false);
        }

        public async Task UpdatePaymentMethodAsync(PaymentMethodType paymentMethodType, bool isDefault, bool isAutoReload = false)
        {
            var updatePaymentRequest = new UpdatePaymentMethodRequest
            {
                IsDefault = isDefault,
                IsAutoReload = isAutoReload
            };
            await paymentService.UpdatePaymentMethodAsync(paymentMethodType.GetPaymentType(), updatePaymentRequest).ConfigureAwait(false);
            await GetPaymentPreferenceAsync().ConfigureAwait(false);
        }

        public async Task RemoveCardAsync(string cardId)
        {
            await paymentService.RemovePaymentMethodAsync(PaymentType.Card, new PaymentTokenRequest { Token = cardId }).ConfigureAwait(false);
            await GetPaymentPreferenceAsync().ConfigureAwait(false);
            // A null available-methods list gives index -1, so nothing is removed; only the first
            // entry with a matching id is taken out.
            int paymentMethodIndex = SecurityContext.AvailablePaymentMethods
                ?.FindIndex(apm => apm.Id == cardId) ?? -1;

            if (paymentMethodIndex > -1)
            {
                SecurityContext.AvailablePaymentMethods.RemoveAt(paymentMethodIndex);
            }
        }

        public async Task RemovePaymentMethodAsync(PaymentMethodType paymentMethodType)
        {
            // Non-card methods are removed by type alone, so no token request is sent.
            await paymentService.RemovePaymentMethodAsync(paymentMethodType.GetPaymentType(), null).ConfigureAwait(false);
            await GetPaymentPreferenceAsync().ConfigureAwait(false);
            // Matches by type, so only the first entry of that type is removed from the shared
            // list.
            int paymentMethodIndex = SecurityContext.AvailablePaymentMethods
                ?.FindIndex(apm => apm.Type == paymentMethodType) ?? -1;

            if (paymentMethodIndex > -1)
            {
                SecurityContext.AvailablePaymentMethods.RemoveAt(paymentMethodIndex);
            }
        }

        public bool CanAddPaymentMethod
        {
            get
            {
                // Counts from storedCards, so the limit is judged against methods from the last
                // load, not against changes made since.
                int limitedPaymentTypeCount = storedCards.GetLimitedPaymentTypeCount(devicePaymentService);
                return limitedPaymentTypeCount < Constants.NoOfPaymentMethodAllowed;
            }
        }

        /// <summary>
        /// Paze is excluded because it is always inserted into the device list. Example: [Paze,
        /// gift card] gives true; [gift card, card] gives false; a null or empty list gives false.
        /// </summary>
        public bool IsGiftCardOnly()
        {
            // Check if only obleno gift card is available
            var paymentMethods = ReadyPaymentMethods?.Where(x => x.Type != PaymentMethodType.Paze)?.ToList();
            if (!paymentMethods?.Any() ?? true)
            {
                return false;
            }

            var hasOne = paymentMethods?.Count == 1;
            var hasGiftCard = paymentMethods?.Any(p => p.Type == PaymentMethodType.OblenoGiftCard) ?? false;
            return hasOne && hasGiftCard;
        }
        
        public bool IsNonAcceptableVirtualGiftCardPaymentMethods()
        {
            // Lists that are missing, empty or longer than three return false before any type
            // checks.
            if (ReadyPaymentMethods is null || ReadyPaymentMethods.Count > 3 || ReadyPaymentMethods.Count == 0)
            {
                return false;
            }
             
            var paymentMethods = ReadyPaymentMethods;
            var hasGiftCard = paymentMethods.Any(p => p.Type == PaymentMethodType.OblenoGiftCard);
            var hasPayPal = paymentMethods.Any(p => p.Type.IsPayPalPaymentType());
            var hasPaze = paymentMethods.Any(p => p.Type.IsPazePaymentType());
            // Taken together, true only when each ready entry is a different one of gift card,
            // PayPal and Paze. Example: [gift card, PayPal] is true; [gift card, gift card] or
            // [Paze, card] is false.
            var firstCase = paymentMethods.Count == 1 && (hasGiftCard || hasPayPal ||  hasPaze);
            var secondCase = paymentMethods.Count == 2 && ((hasGiftCard && hasPayPal) || (hasGiftCard && hasPaze) || (hasPayPal && hasPaze));
            var thirdCase = paymentMethods.Count == 3 && hasGiftCard && hasPayPal && hasPaze;  

            return firstCase || secondCase || thirdCase;
        }

        #endregion

        #region Gift Card

        public async Task TransferBalanceAsync(TransferGiftCardBalanceRequest transferGiftCardBalanceRequest)
        {
            // The request object is modified: its SessionId is overwritten before it is sent.
            transferGiftCardBalanceRequest.SessionId = await GetFraudSessionIdAsync(null, PaymentType.OblenoGiftCard);
            var giftCard = await paymentService.BalanceTransferAsync(transferGiftCardBalanceRequest).ConfigureAwait(false);
            await UpdateGiftCardInfoAsync(giftCard).ConfigureAwait(false);
        }

        /// <summary>
        /// Reloads only when a reload type is set, the balance is below the minimum, and balance
        /// plus reload amount stays under the maximum. Example: balance 5, minimum 10, reload 25
        /// reloads only if 30 is below the maximum.
        /// </summary>
        private async Task<GiftCard> CheckAndTriggerAutomaticReloadAsync(GiftCard giftCard)
        {
            var paymentPreference = await GetPaymentPreferenceAsync().ConfigureAwait(false);

            if (paymentPreference.ReloadPaymentType.HasValue &&
                giftCard.Balance < (decimal)paymentPreference.AutoReload.MinimumBalance &&
                giftCard.Balance + (decimal)paymentPreference.AutoReload.ReloadAmount < Constants.MaxGiftCardBalance)
            {
                try
                {
                    // PayPal reloads need a client metadata id from the PayPal manager; card
                    // reloads use the stored auto-reload token.
                    if (paymentPreference.ReloadPaymentType.Value.IsPayPalPaymentType())
                    {
                        var clientMetadataId = await payPalPaymentProviderServiceManager.GetClientMetadataIdAsync(paymentPreference.ReloadPaymentType.Value);
                        await LoadGiftCardWithPayPalAsync((decimal)paymentPreference.AutoReload.ReloadAmount,
                            clientMetadataId,
                            paymentPreference.ReloadPaymentType.Value,
                            GiftCardLoadType.AutomaticReload).ConfigureAwait(false);

                    }
                    else if (paymentPreference.ReloadPaymentType == PaymentType.Card)
                    {
                        await LoadGiftCardWithCardAsync((decimal)paymentPreference.AutoReload.ReloadAmount,
                           paymentPreference.AutoReload.Token,
                           GiftCardLoadType.AutomaticReload).ConfigureAwait(false);
                    }
                    // The loads above write the new gift card into SecurityContext, so it is read
                    // back here. A reload type other than PayPal or card skips the load but still
                    // takes this value.
                    giftCard = SecurityContext.GiftCardInfo;
                }
                catch (Exception)
                {
                    // can't load automatically, error will occur on next load
                }
            }

            return giftCard;
        }

        #endregion

        public IPaymentProviderService GetCardValidationService()
        {
            // Returns the provider service for PaymentServiceProvider.CMP directly, with no await
            // or preference lookup.
            return paymentService.GetPaymentProviderService(PaymentServiceProvider.CMP);
        }

        private async Task MapForDefault(List<PaymentMethodViewModel> additionalPaymentMethods)
        {
            // Checks run one after another; the first may fetch the preference, and later ones
            // reuse it from SecurityContext.
            for (int i = 0; i < additionalPaymentMethods.Count; i++)
            {
                var pm = additionalPaymentMethods[i];
                var isDefault = await CheckForDefaultAsync(additionalPaymentMethods[i].Type).ConfigureAwait(false);
                pm.IsDefault = isDefault;
            }
        }

        /// <summary>
        /// Mutates the given list: a generic card entry goes to index 0. A PayPal Braintree entry
        /// goes to index 1 only when the preference lists no PayPal type and the app setting allows
        /// adding PayPal.
        /// </summary>
        private void GenerateConfigurablePaymentMethods(List<PaymentMethodViewModel> additionalPaymentMethods)
        {
            if (SecurityContext.PaymentPreference is not null)
            {
                var paymentTypes = SecurityContext.PaymentPreference.PaymentTypes ?? [];
                additionalPaymentMethods.Insert(0, new PaymentMethodViewModel(PaymentMethodType.GenericCreditDebitCard));

                if (!paymentTypes.Any(p => p.IsPayPalPaymentType()) && AppSettings.AddPayPalEnabled)
                {
                    additionalPaymentMethods.Insert(1, new PaymentMethodViewModel(PaymentMethodType.PayPalBraintree, false));
                }

                ConfigurablePaymentMethods = additionalPaymentMethods;
            }
        }

        private void ValidateTemporaryPaymentMethods(List<PaymentMethodViewModel> savedPaymentMethods)
        {
            var temporaryPaymentMethod = temporaryCards.FirstOrDefault();
            if (temporaryPaymentMethod is not null)
            {
                // A temporary PayPal entry is dropped if any saved PayPal variant exists; any
                // other entry is dropped only when a saved one has the same type and text.
                if ((temporaryPaymentMethod.Type.IsPayPalPaymentType() && savedPaymentMethods.Any(x => x.Type.IsPayPalPaymentType())) || savedPaymentMethods.Any(x => x.Type == temporaryPaymentMethod.Type && x.Text == temporaryPaymentMethod.Text))
                {
                    temporaryCards.Clear();
                }
            }
        }

        #region Helper Methods

        /// <summary>
        /// Unlike CollectFraudData, each call uses a fresh GUID and collects every time with no
        /// tracker. Any failure yields null, so the request goes out without a session id.
        /// </summary>
        private async Task<string> GetFraudSessionIdAsync(PaymentServiceProvider? paymentServiceProvider, PaymentType paymentType)
        {
            try
            {
                var fraudDataCollector = paymentService.GetFraudDataCollector(paymentServiceProvider, paymentType);
                var sessionId = fraudDataCollector.GetSessionId(Guid.NewGuid().ToString());
                await fraudDataCollector.CollectAsync(sessionId).ConfigureAwait(false);
                return sessionId;
            }
            catch
            {
                return null;
            }
        }

        private string SetScreenTime(TimeSpan? timeSpan)
        {
            if (timeSpan is TimeSpan time)
            {
                // The span is the time of day the screen loaded. Subtracting it from the current
                // time of day gives the time spent on the screen, reported in whole milliseconds.
                // For example, loaded at 09:59:57.500 and sent at 10:00:00 gives "2500MS".
                var totalTime = DateTime.Now.TimeOfDay;
                var msTotalSpent = totalTime.Add(-time);
                return $"{(long)msTotalSpent.TotalMilliseconds}MS";
            }
            // No span means TimeOnWalletReloadScreen is sent as null.
            return null;
        }

        /// <summary>
        /// Order: shared context first, then the service cache, then a preference refresh if
        /// needed.
        /// </summary>
        private async Task UpdateGiftCardInfoAsync(GiftCard giftCard)
        {
            SecurityContext.GiftCardInfo = giftCard;
            await paymentService.UpdateCachedGiftCardInfoAsync(giftCard);
            await UpdatePreferenceContextAsync().ConfigureAwait(false);
        }

        private async Task UpdatePreferenceContextAsync()
        {
            // Refetches only while the preference is marked as first load, so later loads skip the
            // extra call.
            if (SecurityContext.PaymentPreference != null && SecurityContext.PaymentPreference.IsFirstLoad)
            {
                SecurityContext.PaymentPreference = await paymentService.GetPaymentPreferenceAsync().ConfigureAwait(false);
            }
        }

        private async Task<List<PaymentMethodViewModel>> GetPaymentMethodsAsync(GiftCard giftCard)
        {

            // Without a valid session no service calls are made and an empty list is returned.
            if (!SecurityContext.IsSessionValid)
            {
                return [];
            }

            // The preference is refreshed before loading so CheckForDefaultAsync and
            // GenerateConfigurablePaymentMethods see current data.
            SecurityContext.PaymentPreference = await paymentService.GetPaymentPreferenceAsync().ConfigureAwait(false);
            await LoadPaymentMethodsAsync(giftCard).ConfigureAwait(false);
            // Runs a second device provider query and rebuilds ConfigurablePaymentMethods,
            // replacing the list built during LoadPaymentMethodsAsync.
            await LoadConfigurablePaymentMethodsAsync();
            return ReadyPaymentMethods;
        }

        private async Task<GiftCard> GetGiftCardAsync()
        {
            if (!SecurityContext.IsSessionValid)
            {
                return null;
            }

            try
            {
                var getBalanceTask = GetBalanceAndTriggerAutoReloadAsync();
                // Races the balance call against a 7000 ms delay. On timeout null is returned with
                // no cache fallback, and the balance task is not cancelled, so a reload it starts
                // can still finish later.
                Task timeoutTask = Task.Delay(7000);

                var taskComplete = await Task.WhenAny(getBalanceTask, timeoutTask).ConfigureAwait(false);
                if (taskComplete == getBalanceTask)
                {
                    return await getBalanceTask;
                }
            }
            catch
            {
                // The cache is tried only when the remote call throws; if that also fails, null is
                // returned.
                try
                {
                    return await paymentService.GetGiftCardFromCacheAsync();
                }
                catch
                { }
            }

            return null;
        }

        /// <summary>
        /// Returns the new entry so SelectPaymentMethod can tell a freshly added gift card apart;
        /// null when there is no gift card or one is already listed.
        /// </summary>
        private PaymentMethodViewModel AddGiftCardToPaymentMethods(GiftCard giftCard, List<PaymentMethodViewModel> paymentMethods)
        {
            if (giftCard is null)
            {
                return null;
            }

            if (paymentMethods?.Any(x => x.Type == PaymentMethodType.OblenoGiftCard) == true)
            {
                return null;
            }

            var balance = $"{giftCard.Balance.ToString("C2", Constants.USCulture)}";
            var giftCardPaymentMethod = new PaymentMethodViewModel(string.Empty, balance, PaymentMethodType.OblenoGiftCard, true);

            paymentMethods.Add(giftCardPaymentMethod);

            return giftCardPaymentMethod;
        }

        private PaymentMethodViewModel SelectPaymentMethod(
            decimal orderTotal,
            List<PaymentMethodViewModel> paymentMethods,
            PaymentMethodViewModel giftCardPaymentMethod,
            decimal giftCardBalance)
        {
            // A method marked default always wins, whatever the order total or gift card balance.
            var defaultPaymentMethod = paymentMethods.Find(x => x.IsDefault);

            PaymentMethodViewModel selectedPaymentMethod = null;

            if (defaultPaymentMethod is null)
            {
                // Without a default: the fresh gift card entry if its balance covers the total,
                // else Google or Apple Pay, then an unexpired card, then PayPal, then the gift
                // card regardless of balance. Example: balance 20 and total 15 picks the gift
                // card; total 25 moves on down the list.
                selectedPaymentMethod = giftCardPaymentMethod is not null && giftCardBalance >= orderTotal
                  ? giftCardPaymentMethod
                  : paymentMethods.FirstOrDefault(p => p.Type == Models.PaymentMethodType.GooglePay || p.Type == Models.PaymentMethodType.ApplePay)
                  ?? paymentMethods.FirstOrDefault(c => c.Type.GetPaymentType() == PaymentType.Card && !c.IsExpired)
                  ?? paymentMethods.FirstOrDefault(c => c.Type.GetPaymentType().IsPayPalPaymentType())
                  ?? giftCardPaymentMethod;
            }
            else
            {
                selectedPaymentMethod = defaultPaymentMethod;
            }

            return selectedPaymentMethod;
        }

        #endregion
    }
}
