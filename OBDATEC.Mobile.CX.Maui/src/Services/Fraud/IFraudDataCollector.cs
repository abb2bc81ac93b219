/*
 * Declares the fraud data environments and a collector that runs once per session and reports
 * which payment types it supports.
 */
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Services.Fraud;

public enum FraudDataEnvironment
{
    Test,
    Production
}

public interface IFraudDataCollector
{
    Task<bool> CollectAsync(string sessionId);
    string GetSessionId(string sessionId);
    bool SupportsPaymentType(PaymentType paymentType);
}
