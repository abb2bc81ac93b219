using System;
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Maui.Services.Fraud;

namespace OBDATEC.Mobile.CX.Maui
{
    public enum ConfigurationEnvironment
    {
        DEV,
        QA,
        STG,
        PREPROD,
        PROD
    }

    public enum FacebookEventContentType
    {
        Product,
        ProductGroup
    }

    public enum RedemptionMode
    {
        Barcode,
        OnlineOrder,
        WithActiveOnlineOrder
    }

    public enum LocationAccessMode
    {
        Foreground,
        Background
    }

    public enum MenuFlowMode
    {
        Order,
        EditFavorite
    }

    public enum MenuListMode
    {
        Default,
        ViewCategory,
        ViewFavorites
    }

    /// <summary>
    /// Values start at 1, so the default of 0 matches no member.
    /// </summary>
    public enum ProvisioningStyle
    {
        Android = 1,
        iOSAdHoc = 2,
        iOSEnterprise = 3,
        iOSAppStore = 4,
        Unknown = 5
    }
}

namespace OBDATEC.Mobile.CX.Maui.AppConfig
{
    public enum GoogleWalletEnvironment
    {
        /// <summary>
        /// The numbers are explicit because the value itself is used, not just the name.
        /// </summary>
        Production = 1,
        // Value of 2 is deliberately skipped since that represents the meaning of 'Sandbox' which does not exist for Google Wallet. The name is just 'Test'. 
        // This way the enum value of 3 equates to what Google expects. 
        Test = 3
    }

    /// <summary>
    /// These explicit values start at 1, so 0 means unset.
    /// </summary>
    public enum PayPalEnvironment
    {
        Sandbox = 1,
        Production = 2
    }

    /// <summary>
    /// Read-only configuration for each environment, covering service URIs, payment, fraud,
    /// sign-in, deep links and analytics.
    /// </summary>
    public partial interface IAppSettings
    {
    }
}
