/*
 * Carries a nullable SdkStatusChanges value, its only data.
 */
using Newtonsoft.Json;
using OBDATEC.Mobile.CX.Maui.Models.OneTrust;

namespace OBDATEC.Mobile.CX.Maui.Services.OneTrust;

public class OneTrustSdkEventArgs
{
    public SdkStatusChanges? SdkStatusChanges { get; set; }
}
