using System.Security.Cryptography;
using System.Text;

namespace OBDATEC.Mobile.CX.Maui.Services.Payment;

/// <summary>
/// Turns a text into a stable token: the lower-case hex of the SHA-256 of its UTF-8 bytes.
/// </summary>
public class Hasher
{
    public static Hasher Default { get; } = new Hasher();

    public string ComputeHash(string text) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
}
