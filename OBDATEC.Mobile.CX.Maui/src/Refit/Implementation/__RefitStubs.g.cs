namespace Refit.Implementation
{
    using global::System;
    using global::System.Net.Http;
    using global::System.Collections.Generic;

    internal static partial class Generated
    {
    private partial class WBMobileCXMauiServicesRestApisIOrderApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IOrderApi
    {
		static readonly global::System.Type[] ______typeParameters = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ValidateOrderRequest) };

		static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.MealOrderFeedback) };

		static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.VisitClaimRequest) };

		static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.Boolean) };

		static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[] { typeof(global::System.Nullable<global::System.Int32>) };

		static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[] { typeof(global::System.Int32) };

		static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest) };

		static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest) };

		static readonly global::System.Type[] ______typeParameters11 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters12 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters13 = new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Int64>) };

		static readonly global::System.Type[] ______typeParameters14 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters15 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.DeliveryQuoteRequest) };

		static readonly global::System.Type[] ______typeParameters16 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest) };

		static readonly global::System.Type[] ______typeParameters17 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters18 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters19 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters20 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters21 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters22 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters23 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest) };

		static readonly global::System.Type[] ______typeParameters24 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest) };

		static readonly global::System.Type[] ______typeParameters25 = new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderIdentifier>) };

		static readonly global::System.Type[] ______typeParameters26 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest) };

		static readonly global::System.Type[] ______typeParameters27 = new global::System.Type[] { typeof(global::System.Int32) };

		static readonly global::System.Type[] ______typeParameters28 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters29 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters30 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters31 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters32 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.ValidateOrderRequest) };

		static readonly global::System.Type[] ______typeParameters33 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.MealOrderFeedback) };

		static readonly global::System.Type[] ______typeParameters34 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.VisitClaimRequest) };

		static readonly global::System.Type[] ______typeParameters35 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.Boolean) };

		static readonly global::System.Type[] ______typeParameters36 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters37 = new global::System.Type[] { typeof(global::System.Nullable<global::System.Int32>) };

		static readonly global::System.Type[] ______typeParameters38 = new global::System.Type[] { typeof(global::System.Int32) };

		static readonly global::System.Type[] ______typeParameters39 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest) };

		static readonly global::System.Type[] ______typeParameters40 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest) };

		static readonly global::System.Type[] ______typeParameters41 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters42 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters43 = new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Int64>) };

		static readonly global::System.Type[] ______typeParameters44 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters45 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.DeliveryQuoteRequest) };

		static readonly global::System.Type[] ______typeParameters46 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest) };

		static readonly global::System.Type[] ______typeParameters47 = new global::System.Type[] { typeof(global::System.Int64) };

		static readonly global::System.Type[] ______typeParameters48 = new global::System.Type[] { typeof(global::OBDATEC.Mobile.CX.Dtos.SubmitOrderRequest) };

		static readonly global::System.Type[] ______typeParameters49 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters50 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters51 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters52 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };

		static readonly global::System.Type[] ______typeParameters53 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTimeRequest) };

		static readonly global::System.Type[] ______typeParameters54 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.ChangePickupTypeRequest) };

		static readonly global::System.Type[] ______typeParameters55 = new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::OBDATEC.Mobile.CX.Dtos.OrderIdentifier>) };

		static readonly global::System.Type[] ______typeParameters56 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String), typeof(global::OBDATEC.Mobile.CX.Dtos.OrderCheckInRequest) };

		static readonly global::System.Type[] ______typeParameters57 = new global::System.Type[] { typeof(global::System.Int32) };

		static readonly global::System.Type[] ______typeParameters58 = new global::System.Type[] { typeof(global::System.Int64), typeof(global::System.String) };
    }

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    private partial class WBMobileCXMauiServicesRestApisIPaymentApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi
    {
        /// <inheritdoc />
        public HttpClient Client { get; }
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public WBMobileCXMauiServicesRestApisIPaymentApi(HttpClient client, IRequestBuilder requestBuilder)
        {
            Client = client;
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> GetGiftCardBalanceAsync(global::System.Threading.CancellationToken? cancellationToken)
        {
            var ______arguments = new object[] { cancellationToken };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGiftCardBalanceAsync", ______typeParameters);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> GetGiftCardBalanceByNumberAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardBalanceRequest giftCardBalanceRequest)
        {
            var ______arguments = new object[] { giftCardBalanceRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGiftCardBalanceByNumberAsync", ______typeParameters0);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> LoadGiftCardBalanceAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadRequest giftCardLoadRequest)
        {
            var ______arguments = new object[] { giftCardLoadRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("LoadGiftCardBalanceAsync", ______typeParameters1);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> GiftCardLoadUsingPaypalAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadUsingPaypalRequest giftCardLoadUsingPaypalRequest)
        {
            var ______arguments = new object[] { giftCardLoadUsingPaypalRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GiftCardLoadUsingPaypalAsync", ______typeParameters2);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> BalanceTransferAsync(global::OBDATEC.Mobile.CX.Dtos.TransferGiftCardBalanceRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("BalanceTransferAsync", ______typeParameters3);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentPreference> GetPaymentPreferenceAsync(global::System.Threading.CancellationToken? cancellationToken)
        {
            var ______arguments = new object[] { cancellationToken };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentPreferenceAsync", ______typeParameters4);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentPreference>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task SetAutoReloadAsync(global::OBDATEC.Mobile.CX.Dtos.AutoReloadRequest autoReloadRequest)
        {
            var ______arguments = new object[] { autoReloadRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SetAutoReloadAsync", ______typeParameters5);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task AddPaymentMethodAsync(global::OBDATEC.Mobile.CX.Dtos.PaymentMethodRequest paymentMethodRequest)
        {
            var ______arguments = new object[] { paymentMethodRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentMethodAsync", ______typeParameters6);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task UpdatePaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.UpdatePaymentMethodRequest updatePaymentMethodRequest)
        {
            var ______arguments = new object[] { paymentType, updatePaymentMethodRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePaymentMethodAsync", ______typeParameters7);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task RemovePaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest paymentTokenRequest)
        {
            var ______arguments = new object[] { paymentType, paymentTokenRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RemovePaymentMethodAsync", ______typeParameters8);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>> GetAllPaymentMethodsAsync()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAllPaymentMethodsAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserPaymentServiceProvider> GetActivePaymentProviderAsync()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetActivePaymentProviderAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserPaymentServiceProvider>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.MerchantCredentials> GetMerchantCredentialsAsync(global::System.Nullable<int> locationId)
        {
            var ______arguments = new object[] { locationId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMerchantCredentialsAsync", ______typeParameters9);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.MerchantCredentials>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod> GetPaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest paymentTokenRequest)
        {
            var ______arguments = new object[] { paymentType, paymentTokenRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentMethodAsync", ______typeParameters10);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task SetDefaultPaymentMethodAsync(global::OBDATEC.Mobile.CX.Dtos.PaymentTypeRequest paymentTypeRequest)
        {
            var ______arguments = new object[] { paymentTypeRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SetDefaultPaymentMethodAsync", ______typeParameters11);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod> GetDefaultPaymentMethodAsync()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetDefaultPaymentMethodAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse> GetPazeSessionAsync(string sessionId)
        {
            var ______arguments = new object[] { sessionId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPazeSessionAsync", ______typeParameters12);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse> CreatePazeSessionAsync(global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.CreateSessionRequest sessionRequest)
        {
            var ______arguments = new object[] { sessionRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("CreatePazeSessionAsync", ______typeParameters13);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.Paze.SessionResponse>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetGiftCardBalanceAsync(global::System.Threading.CancellationToken? cancellationToken)
        {
            var ______arguments = new object[] { cancellationToken };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGiftCardBalanceAsync", ______typeParameters14);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetGiftCardBalanceByNumberAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardBalanceRequest giftCardBalanceRequest)
        {
            var ______arguments = new object[] { giftCardBalanceRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetGiftCardBalanceByNumberAsync", ______typeParameters15);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.LoadGiftCardBalanceAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadRequest giftCardLoadRequest)
        {
            var ______arguments = new object[] { giftCardLoadRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("LoadGiftCardBalanceAsync", ______typeParameters16);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GiftCardLoadUsingPaypalAsync(global::OBDATEC.Mobile.CX.Dtos.GiftCardLoadUsingPaypalRequest giftCardLoadUsingPaypalRequest)
        {
            var ______arguments = new object[] { giftCardLoadUsingPaypalRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GiftCardLoadUsingPaypalAsync", ______typeParameters17);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.BalanceTransferAsync(global::OBDATEC.Mobile.CX.Dtos.TransferGiftCardBalanceRequest request)
        {
            var ______arguments = new object[] { request };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("BalanceTransferAsync", ______typeParameters18);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.GiftCard>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentPreference> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetPaymentPreferenceAsync(global::System.Threading.CancellationToken? cancellationToken)
        {
            var ______arguments = new object[] { cancellationToken };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetPaymentPreferenceAsync", ______typeParameters19);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.PaymentPreference>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.SetAutoReloadAsync(global::OBDATEC.Mobile.CX.Dtos.AutoReloadRequest autoReloadRequest)
        {
            var ______arguments = new object[] { autoReloadRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("SetAutoReloadAsync", ______typeParameters20);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.AddPaymentMethodAsync(global::OBDATEC.Mobile.CX.Dtos.PaymentMethodRequest paymentMethodRequest)
        {
            var ______arguments = new object[] { paymentMethodRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("AddPaymentMethodAsync", ______typeParameters21);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.UpdatePaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.UpdatePaymentMethodRequest updatePaymentMethodRequest)
        {
            var ______arguments = new object[] { paymentType, updatePaymentMethodRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("UpdatePaymentMethodAsync", ______typeParameters22);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.RemovePaymentMethodAsync(string paymentType, global::OBDATEC.Mobile.CX.Dtos.PaymentTokenRequest paymentTokenRequest)
        {
            var ______arguments = new object[] { paymentType, paymentTokenRequest };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("RemovePaymentMethodAsync", ______typeParameters23);
            try
            {
                await ((global::System.Threading.Tasks.Task)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetAllPaymentMethodsAsync()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetAllPaymentMethodsAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::OBDATEC.Mobile.CX.Dtos.PaymentMethod>>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserPaymentServiceProvider> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetActivePaymentProviderAsync()
        {
            var ______arguments = new object[] {  };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetActivePaymentProviderAsync", global::System.Array.Empty<global::System.Type>());
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.UserPaymentServiceProvider>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }

        

        async System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.MerchantCredentials> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IPaymentApi.GetMerchantCredentialsAsync(global::System.Nullable<int> locationId)
        {
            var ______arguments = new object[] { locationId };
            var ______func = requestBuilder.BuildRestResultFuncForMethod("GetMerchantCredentialsAsync", ______typeParameters24);
            try
            {
                return await ((global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.Payment.MerchantCredentials>)______func(Client, ______arguments)).ConfigureAwait(false);
            }
            catch(global::System.Exception ex)
            {
                throw ex;
            }
        }
    }
    }
}
