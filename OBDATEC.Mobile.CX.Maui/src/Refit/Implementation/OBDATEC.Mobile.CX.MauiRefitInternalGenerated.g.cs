#pragma warning disable
namespace Refit.Implementation
{
    static partial class Generated
    {
        partial class WBMobileCXMauiServicesRestApisIRewardsApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi
        {
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[]{typeof(global::System.Nullable<global::System.Threading.CancellationToken>)};
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[]{typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>)};
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[]{typeof(int)};
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.RedeemMenuItemRequest)};
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.RewardRefundRequest)};
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderRequest)};
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[]{typeof(global::System.Nullable<global::System.Threading.CancellationToken>)};
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[]{typeof(global::System.Nullable<int>), typeof(global::System.Nullable<int>)};
            static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[]{typeof(int)};
            static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.RedeemMenuItemRequest)};
            static readonly global::System.Type[] ______typeParameters9 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.RewardRefundRequest)};
            static readonly global::System.Type[] ______typeParameters10 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderRequest)};
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IRewardsApi.SubmitExclusiveRewardOrderAsync(global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderRequest exclusiveRewardOrderRequest)
            {
                var arguments = new object[] { exclusiveRewardOrderRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("SubmitExclusiveRewardOrderAsync", ______typeParameters10 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.ExclusiveRewardOrderResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
        }
        
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::OBDATEC.Mobile.CX.MauiRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class WBMobileCXMauiServicesRestApisIVirtualGiftCardApi : global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi
        {
            readonly global::Refit.IRequestBuilder requestBuilder;
            static readonly global::System.Type[] ______typeParameters = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseRequest)};
            static readonly global::System.Type[] ______typeParameters0 = new global::System.Type[]{typeof(global::System.Guid)};
            static readonly global::System.Type[] ______typeParameters1 = new global::System.Type[]{typeof(global::System.Guid), typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransferBalanceRequest)};
            static readonly global::System.Type[] ______typeParameters2 = new global::System.Type[]{typeof(global::System.Guid)};
            static readonly global::System.Type[] ______typeParameters3 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateRequest)};
            static readonly global::System.Type[] ______typeParameters4 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseRequest)};
            static readonly global::System.Type[] ______typeParameters5 = new global::System.Type[]{typeof(global::System.Guid)};
            static readonly global::System.Type[] ______typeParameters6 = new global::System.Type[]{typeof(global::System.Guid), typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransferBalanceRequest)};
            static readonly global::System.Type[] ______typeParameters7 = new global::System.Type[]{typeof(global::System.Guid)};
            static readonly global::System.Type[] ______typeParameters8 = new global::System.Type[]{typeof(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateRequest)};
            
            public System.Net.Http.HttpClient Client { get; }
            /// <inheritdoc />
            public WBMobileCXMauiServicesRestApisIVirtualGiftCardApi(System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                this.requestBuilder = requestBuilder;
                this.Client = client;
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.FeatureConfiguration> GetFeatureConfigurationAsync()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureConfigurationAsync", global::System.Array.Empty<global::System.Type>() );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.FeatureConfiguration>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseResponse> PurchaseGiftCardAsync(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseRequest purchaseRequest)
            {
                var arguments = new object[] { purchaseRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("PurchaseGiftCardAsync", ______typeParameters );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.BalanceInquiryResponse> CheckBalanceAsync(global::System.Guid guid)
            {
                var arguments = new object[] { guid };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckBalanceAsync", ______typeParameters0 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.BalanceInquiryResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse> TransferAmountAsync(global::System.Guid guid, global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransferBalanceRequest transferRequest)
            {
                var arguments = new object[] { guid, transferRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("TransferAmountAsync", ______typeParameters1 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse> RefundAsync(global::System.Guid guid)
            {
                var arguments = new object[] { guid };
                var func = requestBuilder.BuildRestResultFuncForMethod("RefundAsync", ______typeParameters2 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            public async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateResponse> ValidateAsync(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateRequest validateRequest)
            {
                var arguments = new object[] { validateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateAsync", ______typeParameters3 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.FeatureConfiguration> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.GetFeatureConfigurationAsync()
            {
                var arguments = new object[] {  };
                var func = requestBuilder.BuildRestResultFuncForMethod("GetFeatureConfigurationAsync", global::System.Array.Empty<global::System.Type>() );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.FeatureConfiguration>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.PurchaseGiftCardAsync(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseRequest purchaseRequest)
            {
                var arguments = new object[] { purchaseRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("PurchaseGiftCardAsync", ______typeParameters4 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.PurchaseResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.BalanceInquiryResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.CheckBalanceAsync(global::System.Guid guid)
            {
                var arguments = new object[] { guid };
                var func = requestBuilder.BuildRestResultFuncForMethod("CheckBalanceAsync", ______typeParameters5 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.BalanceInquiryResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.TransferAmountAsync(global::System.Guid guid, global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransferBalanceRequest transferRequest)
            {
                var arguments = new object[] { guid, transferRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("TransferAmountAsync", ______typeParameters6 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.RefundAsync(global::System.Guid guid)
            {
                var arguments = new object[] { guid };
                var func = requestBuilder.BuildRestResultFuncForMethod("RefundAsync", ______typeParameters7 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.TransactionResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
            
            /// <inheritdoc />
            async global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateResponse> global::OBDATEC.Mobile.CX.Maui.Services.RestApis.IVirtualGiftCardApi.ValidateAsync(global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateRequest validateRequest)
            {
                var arguments = new object[] { validateRequest };
                var func = requestBuilder.BuildRestResultFuncForMethod("ValidateAsync", ______typeParameters8 );
                try
                {
                    return await (global::System.Threading.Tasks.Task<global::OBDATEC.Mobile.CX.Dtos.VirtualGiftCard.ValidateResponse>)func(this.Client, arguments).ConfigureAwait(false);
                }
                catch(global::System.Exception __ex)
                {
                    throw __ex;
                }
            }
        }
    }
}
#pragma warning restore
